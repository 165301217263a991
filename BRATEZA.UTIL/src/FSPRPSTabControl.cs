using System.Windows.Forms;

namespace BRATEZA.UTIL
{
    
	/// <summary>
	/// TabControl that paints each caption itself, with one background colour and font colour for
	/// all tabs.
	/// </summary>
	public class FSPRPSTabControl : System.Windows.Forms.TabControl
	{

		System.Drawing.Color m_oFontColor = System.Drawing.Color.Black;
		System.Drawing.Color m_oTabBackColor = System.Drawing.SystemColors.Control;
		public System.Drawing.Color TabFontColor 
		{
			get
			{   
				return m_oFontColor;
			}
			set
			{
				m_oFontColor = value;
			}
		}//TabFontColor


		public System.Drawing.Color TabBackColor 
		{
			get
			{   
				return m_oTabBackColor;
			}
			set
			{
				m_oTabBackColor = value;
			}
		}//TabBackColor

		/// <summary>
		/// OwnerDrawFixed gives every tab the same size and raises DrawItem for each one. Without
		/// it the handler below never runs.
		/// </summary>
		void InitializeComponent() 
		{
			//Handle configuring the behavior of the tab control
			this.DrawMode = TabDrawMode.OwnerDrawFixed;
			this.DrawItem += new DrawItemEventHandler(FSPRPSTabControl_DrawItem);
		}


		public FSPRPSTabControl() {
			InitializeComponent();
		}


		// Handler for when tabs are in the process of being drawn
		private void FSPRPSTabControl_DrawItem(object sender, 
			DrawItemEventArgs e) {
            
			// Get the text for this tab
			string sTabName = this.TabPages[e.Index].Text;

			// Draw the text on the tab
			this.DrawTabText(this, e, this.m_oFontColor, sTabName);
		}

    

		#region Help functions


		// Helper function to ease drawing a tab's text
		void DrawTabText(System.Windows.Forms.TabControl oTabControl, System.Windows.Forms.DrawItemEventArgs e, System.Drawing.Color oForeColor, string sTabName) 
		{
			// Every tab gets TabBackColor. The font colour comes from the DrawItem handler as
			// TabFontColor.
			this.DrawTabText(oTabControl, e, this.m_oTabBackColor, oForeColor, sTabName);
		}

		// Helper function to ease drawing a tab's text
		void DrawTabText(System.Windows.Forms.TabControl oTabControl, System.Windows.Forms.DrawItemEventArgs e, System.Drawing.Color oBackColor, System.Drawing.Color oForeColor, string sTabText)
		{
			// Draw the text in the desired font
			System.Drawing.Font oFont;
			System.Drawing.Brush oBrush = new System.Drawing.SolidBrush(
				oForeColor);

			// Help with drawing the text
			System.Drawing.Rectangle oBounds = e.Bounds;
			System.Drawing.Brush oBckGrndBrush = new System.Drawing.SolidBrush (oBackColor);
			System.Drawing.StringFormat oFormat = new System.Drawing.StringFormat();
			oFormat.Alignment = System.Drawing.StringAlignment.Center;
			// The background fills the whole tab before the text is drawn, so none of the default
			// look shows.
			e.Graphics.FillRectangle(oBckGrndBrush, oBounds);
			// The text starts 3 pixels below the top of the tab. A 20-pixel tab leaves 17 pixels
			// for text.
			oBounds = new System.Drawing.Rectangle(oBounds.X, oBounds.Y + 3, oBounds.Width, oBounds.Height - 3);

			// Check to see if the current tab index is the one in the function
			if(e.Index == oTabControl.SelectedIndex){
				// Bold and italic if this is the selected tab
				System.Drawing.Font oItalicFont = new System.Drawing.Font(e.Font, System.Drawing.FontStyle.Italic);
				oFont = new System.Drawing.Font(oItalicFont, System.Drawing.FontStyle.Bold);
				oItalicFont.Dispose();
			} else {
				// Not bold if it's not the selected tab
				oFont = e.Font;
			}//if

			// Draw the text with the desired font
			e.Graphics.DrawString(sTabText,
				oFont, oBrush, oBounds, oFormat);
			oFormat.Dispose();
			// The font is disposed only for the selected tab, where it was created here. Other
			// tabs use e.Font, which the caller owns.
			if(e.Index == oTabControl.SelectedIndex){
				oFont.Dispose();
				oBckGrndBrush.Dispose();
				oBrush.Dispose();
			}else{
				oBckGrndBrush.Dispose();
				oBrush.Dispose();
			}
		}//DrawTabText

		#endregion //Help functions

	}
}
