/*
 * A narrow panel holding one flat button whose Paint handler writes the Title vertically.
 */
using System.Drawing;

namespace BRATEZA.UTIL
{
    public class CHiddenSideTab : System.Windows.Forms.UserControl
	{
		private string sTitle;
		private System.ComponentModel.Container components = null;

		public System.Windows.Forms.Button m_oSideButton;
		
		private void m_oSideButton_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			System.Drawing.StringFormat oFormat = new System.Drawing.StringFormat();
			oFormat.FormatFlags = System.Drawing.StringFormatFlags.DirectionVertical;
			// Text is drawn in black 10-point Arial, rotated by DirectionVertical, at the point
			// given by the button's Location, (1, 3) from InitializeComponent, measured in the
			// button's own drawing coordinates.
			e.Graphics.DrawString(sTitle, new Font("Arial", 10), new SolidBrush(Color.Black), m_oSideButton.Location, oFormat);
		
		}

		public string Title
		{
			get { return this.sTitle; }
			// Setting the title does not repaint; the new text shows at the button's next paint.
			set { this.sTitle = value; }
		}

		public CHiddenSideTab()
		{
			InitializeComponent();
		}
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


		#region Component Designer generated code
		private void InitializeComponent()
		{
			// 
			// m_oSideButton
			// 
            this.m_oSideButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
			this.m_oSideButton.BackColor = System.Drawing.SystemColors.Control;
			this.m_oSideButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.m_oSideButton.Location = new System.Drawing.Point(1, 3);
			this.m_oSideButton.Name = "m_oSideButton";
			this.m_oSideButton.Size = new System.Drawing.Size(23, 104);
            this.m_oSideButton.TabIndex = 3;
            this.m_oSideButton.Paint += new System.Windows.Forms.PaintEventHandler(this.m_oSideButton_Paint);
            // 
            // HiddenSideTab
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(224)), ((System.Byte)(224)), ((System.Byte)(224)));
            this.Controls.Add(this.m_oSideButton);
            this.DockPadding.Top = 50;
            this.Name = "CHiddenSideTab";
            this.Size = new System.Drawing.Size(25, 150);
            this.ResumeLayout(false);
		}        
		#endregion
	}
}
