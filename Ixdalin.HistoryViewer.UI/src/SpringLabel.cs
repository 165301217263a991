using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Ixdalin.HistoryViewer.UI
{
	[ToolStripItemDesignerAvailabilityAttribute(ToolStripItemDesignerAvailability.StatusStrip)]
	public class SpringLabel : ToolStripStatusLabel
	{
		#region Constructor

		/// <summary>
		/// Initializes a new instance of the SpringLabel class
		/// </summary>
		public SpringLabel() : base()
		{
			// Spring makes the label take the spare width of the status strip.
			Spring = true;
		}

		#endregion

		#region Protected method

		/// <summary>
		/// OnPaint override
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPaint (PaintEventArgs e)
		{			
			// EndEllipsis cuts long text at the right edge with an ellipsis instead of wrapping.
			TextFormatFlags flags = TextFormatFlags.EndEllipsis;
			Rectangle rect = new Rectangle(0, 0, Bounds.Width, Bounds.Height);

			// Draws the text itself without calling the base paint, so any image or border the
			// base label would draw is not painted.
			TextRenderer.DrawText(e.Graphics, Text, Font, rect, ForeColor, flags);
		}

		#endregion
	}
}
