using System;
using System.Windows.Forms;
using System.Drawing;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// This class derived the System.Windows.Forms.TabPage to add the close
	/// ability to the created custom TabPage. This is like adding close button
	/// to each tab of TabControl where either one or all can be closed at anytime.
	/// </summary>
	public class CClosableTabPage : System.Windows.Forms.TabPage
	{
        #region Local Variables

        /// <summary>
        /// Side length of the square close button, and the height reserved at the top of the page
        /// for it.
        /// </summary>
        const int m_iBtnSize = 15;
        private System.Windows.Forms.Button m_oCloseButton;

        #endregion//Local Variables

        /// <summary>
        /// This is a constructor for the RAMV.UTIL.CClosableTabPage class.
        /// </summary>
        public CClosableTabPage()
        {
            InitializeCloseButton();

            RegisterEventHandlers();

            // Leave a little bit room for close button on top of the tab page
            DockPadding.Top = m_iBtnSize;
        } // End of RAMV.UTIL.CClosableTabPage.CClosableTabPage()

        private void InitializeCloseButton()
        {
            // Create another close button for the tab page
            m_oCloseButton = new Button();
            
            m_oCloseButton.Text = "X";
            m_oCloseButton.FlatStyle = FlatStyle.Flat;
            
            // Display it on top right corner
            m_oCloseButton.Location = new Point( this.Width - m_iBtnSize, 0 );
            m_oCloseButton.Size = new Size( m_iBtnSize, m_iBtnSize );

            // Add it to the tab page
            this.Controls.Add( m_oCloseButton );

            this.Refresh( );
        }

        private void RegisterEventHandlers()
        {
            if( m_oCloseButton != null )
            {
                m_oCloseButton.Click += new EventHandler( m_oCloseButton_Click );
            }

            // Reregister size change	
			this.SizeChanged += new EventHandler( ClosableTabPage_SizeChanged );
        }

        private void m_oCloseButton_Click(object sender, EventArgs e)
        {
            // Remove this tab page from the parent tab control
            TabControl oParentTabControl = (TabControl) this.Parent;

            // Removing the page from its TabPages collection closes the tab. The page is not
            // disposed here.
            if( oParentTabControl.TabPages.Contains(this) )
                oParentTabControl.TabPages.Remove(this);
        }

        /// <summary>
        /// The button is placed using the page width at construction time, so it is moved back to
        /// the top right corner on every resize.
        /// </summary>
        private void ClosableTabPage_SizeChanged(object sender, EventArgs e)
        {
            if( m_oCloseButton != null )
            {
                m_oCloseButton.Location = new Point( this.Width - m_iBtnSize, 0 );
            }
        } // End of RAMV.UTIL.CClosableTabPage.ClosableTabPage_SizeChanged()
	}
}
