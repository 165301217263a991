/*
 * A small green square label stands for one net interface and keeps its InterfaceIndex. A left
 * mouse-down raises OnInterfaceMouseDown with the square's centre, unless Tag is set. A mouse-up
 * raises OnInterfaceMouseUp with the cursor point in parent coordinates.
 */
using System.Windows.Forms;
using System.Drawing;

namespace BRATEZA.PanelConfig.DiagramReports
{
    public class CInterfaceButton : Label
    {
        private InterfaceIndex m_iIndex;
        private PanelLabel m_oConnectedpanel;
        
        public event InterfaceMouseDownHandler OnInterfaceMouseDown;
        public event InterfaceMouseUpHandler OnInterfaceMouseUp;
        
        public CInterfaceButton(InterfaceIndex iIndex)
        {
            Width = 8;
            Height = 8;
            BackColor = Color.Green;
            m_iIndex = iIndex;
            InitializeComponent();
        }
        public InterfaceIndex iIntfIndex
        {
            get
            {
                return m_iIndex;
            }
        }
        private void InitializeComponent()
        {
            MouseUp += new MouseEventHandler(CInterfaceButton_MouseUp);
           MouseDown += new MouseEventHandler(CInterfaceButton_MouseDown);

        }

       void CInterfaceButton_MouseDown(object sender, MouseEventArgs e)
        {
            if(e.Button==MouseButtons.Left)
            {
                // Any non-null Tag counts as connected: a message is shown and no event is raised.
                if(!(Tag == null))
                {
                    BRATEZA.UTIL.CMessageBox.Show("This net interface is already connected, Please select other net interface");
                    return;
                }
                // Adding 4 reaches the middle of the 8×8 square, so Location (10,20) gives
                // (14,24), the same point as ControlCentre.
                Point oMousePos = new Point(Location.X + 4, Location.Y + 4);
                OnInterfaceMouseDown(sender as System.Windows.Forms.Control, oMousePos);
               
            }
            
        }
       public Point ControlCentre
       {
           get
           {
               return new Point(Location.X + 4, Location.Y + 4);
           }
       }
        void CInterfaceButton_MouseUp(object sender, MouseEventArgs e)
        {
            // This fires for any mouse button. e.X/e.Y are relative to the label, so Location
            // (10,20) with e (3,5) sends (13,25).
            OnInterfaceMouseUp(sender as System.Windows.Forms.Control, new Point (Location.X+e.X,Location.Y+e.Y));
        }
        public PanelLabel AttachedPanel
        {
            get
            {
                return m_oConnectedpanel;
            }
            set
            {
                m_oConnectedpanel = value;
            }
        }
    }

}
