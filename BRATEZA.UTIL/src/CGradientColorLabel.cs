using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// UserControl that paints a two-colour gradient behind a label with white text and a
	/// transparent background.
	/// </summary>
	public class CGradientColorLabel : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label m_oLabel;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public Color ControlColor1
		{
			get { return m_oControlColor1; }
			set
			{
				this.m_oControlColor1 = value;
				// Each setter invalidates the control so the gradient is repainted at once.
				this.Invalidate();
			}
		}
		public Color ControlColor2
		{
			get { return m_oControlColor2; }
			set
			{
				this.m_oControlColor2 = value;
				this.Invalidate();
			}
		}

		public int ColorTransparency
		{
			get { return m_iColorTransparent; }
			set
			{
				// Alpha for both ends of the gradient. Color.FromArgb throws at paint time for
				// values outside 0 to 255.
				this.m_iColorTransparent = value;
				this.Invalidate();
			}
		}

		public string TextDisplay
		{
			get { return m_oLabel.Text; }
			set 
			{	
				// The text lives in the inner label, not in the control's own Text.
				this.m_oLabel.Text = value;
				this.Invalidate();
			}
		}

		public ContentAlignment TextAlign
		{
			get { return m_oLabel.TextAlign; }
			set 
			{
				this.m_oLabel.TextAlign = value;
				this.Invalidate();
			}
		}

		private Color m_oControlColor1 = Color.DarkBlue;
		private Color m_oControlColor2 = Color.LightSkyBlue;

		/// <summary>
		/// 200 out of 255 leaves the ends mostly opaque, blended lightly with the background
		/// painted underneath.
		/// </summary>
		private int m_iColorTransparent = 200;

		public CGradientColorLabel()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			m_oLabel.ForeColor = Color.White;
			// The transparent label background lets the gradient show behind the text.
			m_oLabel.BackColor = Color.Transparent;
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		protected override void OnPaint(PaintEventArgs e)
		{
			// Add the base on paint event
			base.OnPaint (e);

			// Store the text value
			string sTextValue = this.Text;

			/* Create a new linear gradient brush that start at the upper left corner
				* of this control and goes to the lower right corner. The start color
				* has the values ControlColor1 with a transparency value of ColorTransparency.
				* The end color has the values of ControlColor2 with a transparency value of
				* ColorTransparency*/ 
			Color oColor1 = Color.FromArgb(this.m_iColorTransparent,
				this.m_oControlColor1);
			Color oColor2 = Color.FromArgb(this.m_iColorTransparent,
				this.m_oControlColor2);
			// The gradient runs across the client area at 10 degrees from the horizontal. This
			// constructor throws if the control has zero width or height.
			Brush oGradientBrush = new
				LinearGradientBrush(this.ClientRectangle,
				oColor1, oColor2, 10);

			// Fill the graphic object with the gradient
			e.Graphics.FillRectangle(oGradientBrush, this.ClientRectangle);

			// Dispose of the brush
			oGradientBrush.Dispose();
		}		

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.m_oLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // m_oLabel
            // 
            this.m_oLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right;
            this.m_oLabel.Location = new System.Drawing.Point(0, 0);
            this.m_oLabel.Name = "m_oLabel";
            this.m_oLabel.Size = new System.Drawing.Size(120, 24);
            this.m_oLabel.TabIndex = 0;
            this.m_oLabel.Text = "label1";
            this.m_oLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CGradientColorLabel
            // 
            this.Controls.Add(this.m_oLabel);
            this.Name = "GradientColorLabel";
            this.Size = new System.Drawing.Size(120, 24);
            this.ResumeLayout(false);

		}
		#endregion
	}
}
