/*
 * Provides a panel that can be pinned open or auto-hidden against the left or right edge of a
 * parent control. Clicking the pin button toggles auto-hide mode, and Slider then shrinks the
 * panel down to a side tab or grows it back by stepping its width by Increments. SetParentForm
 * must be called first. It stores the parent and hooks MouseMove on the parent and its
 * descendants, so that while auto-hidden and expanded, moving the mouse outside the panel
 * collapses it again. Hovering over or clicking the side tab's button re-expands the panel while
 * auto-hide mode stays on.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace BRATEZA.UTIL
{
	/// <summary>
	/// Summary description for CAutoHide.
	/// </summary>
	public class CAutoHide : Panel
	{
        #region Local Variables and Properties
        /// <summary>
        /// Reads and writes the caption label's text, which Slider also copies to the side tab's
        /// title when collapsing.
        /// </summary>
        public string TitleText
        {
            get
            {
                return m_oCaption.TextDisplay;
            }
            set
            {
                m_oCaption.TextDisplay=value;
            }
        }
        
        /// <summary>
        /// Width change per step in the sizing loops of Slider and the side-tab hover handler; it
        /// must be positive for those loops to end.
        /// </summary>
        public Int32 Increments
        {
            get
            {
                return bstep;
            }

            set
            {
                bstep=value;
            }
        }

        /// <summary>
        /// Control the panel slides against; it is set only by SetParentForm, and the side tab is
        /// added to its Controls when collapsing.
        /// </summary>
        private Control m_oParentForm;
        private Control m_oChildParentForm;
        /// <summary>
        /// Only its Width, 250, is read, as the right boundary for a left-docked panel in
        /// Parent_MouseMove.
        /// </summary>
        private Size m_oSize;
        private Point m_oPoint;
        /// <summary>
        /// True while the panel is collapsed to the side tab.
        /// </summary>
        private bool bSlidedIn;
        /// <summary>
        /// True while auto-hide mode is on; the pin button toggles it.
        /// </summary>
        private bool bHidden;
        private Button m_oPinButton=new Button();
        private CHiddenSideTab m_ohiddenSideTab=new CHiddenSideTab();
        private CGradientColorLabel m_oCaption=new CGradientColorLabel();
        private Int32 bstep=1;
        private ImageList m_oImageList;
        private IContainer components;
        private Splitter m_oSplitter;

        public Splitter SplitterUsed
        {
            get
            {
                return m_oSplitter;
            }

            set
            {
                m_oSplitter=value;
            }
        }
        #endregion//Local Variables and Properties

        #region Constructor
        public CAutoHide()
        {
            InitializeComponent();

            m_oSize=new Size(250,this.Height);
            // The pin button's height is read here before the button is resized to 16 by 16 below,
            // so the caption height comes from the button's default height.
            m_oCaption.Size = new Size(this.Width,m_oPinButton.Height - 8);
            m_oCaption.BackColor = Color.DarkBlue;
            m_oCaption.Anchor= AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            m_oCaption.ForeColor = Color.White;
            m_oCaption.Font = new Font("Arial",10,FontStyle.Bold);
            m_oPinButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            m_oPinButton.ImageList = m_oImageList;
            m_oPinButton.ImageIndex = 0;
            m_oPinButton.FlatStyle = FlatStyle.Popup;
            m_oPinButton.Size = new Size(16,16);
            m_oPinButton.Click += new EventHandler(m_oPinButton_Click);
            this.Controls.Add(m_oPinButton);
            this.Controls.Add(m_oCaption);
        }
        #endregion //Constructor

        #region Exported Methods
        /// <summary>
        /// This method sets the parent form for the panel.
        /// Register the events for the mouse movements.
        /// </summary>
        /// <param name="oParentForm"></param>
        public void SetParentForm(Control oParentForm)
        {
            if( (oParentForm != null) && (oParentForm != (new TabControl() as Control))
               )
            {
                m_oParentForm=oParentForm;
                // Places the 16-pixel pin button 18 pixels from the right edge; its top-right
                // anchor keeps it there when the panel resizes.
                m_oPinButton.Location = new Point(Width - 18, 0);
                m_oParentForm.MouseMove += new MouseEventHandler(Parent_MouseMove);
                // Hover and click on the side tab's button both lead to the same expand handler.
                m_ohiddenSideTab.m_oSideButton.MouseHover += new EventHandler(m_oSideButton_MouseHover);
                m_ohiddenSideTab.m_oSideButton.Click +=new EventHandler(m_oSideButton_MouseHover);
                // Hooks the same mouse handler on descendants, since MouseMove is raised only on
                // the control under the pointer.
                FindControls(m_oParentForm);
            }
        }
        #endregion //Exported Methods

        #region Dispose
        protected override void Dispose( bool disposing )
        {
            // Disposes the image list and anything else owned by the container created in
            // InitializeComponent.
            if( disposing && components != null )
                components.Dispose();
            base.Dispose( disposing );
        }
        #endregion //Dispose

        #region Private Methods
        /// <summary>
        /// This method hides or slides in the panel based on the
        /// mouse movements.
        /// </summary>
        private void Parent_MouseMove(object sender,MouseEventArgs e)
        {
            // Acts only in auto-hide mode while the panel is expanded; a collapsed or pinned panel
            // ignores mouse movement.
            if(bHidden && !bSlidedIn)
            {
                // Converts the point from the sender's client coordinates to the parent's, because
                // the sender may be any descendant hooked by FindControls.
                Point oPt = m_oParentForm.PointToClient(((Control)sender).PointToScreen(new Point(e.X,e.Y)));
                if(Dock == DockStyle.Left)
                {
                    // For a left dock, the pointer counts as outside when it is right of 250
                    // pixels, or above or below the panel.
                    if(oPt.X > m_oSize.Width ||
                        (oPt.Y < Location.Y || oPt.Y > Height+Location.Y))
                    {
                        Slider(false);
                    }
                }
                if(Dock == DockStyle.Right)
                {
                    // For a right dock, only the panel's left edge and its bottom are checked.
                    if(oPt.X < Location.X || oPt.Y > Height+Location.Y)
                    {
                        Slider(false);
                    }
                }
            }
        }
        /// <summary>
        /// This method takes care of the animation while sliding it
        /// in and out.
        /// </summary>
        private void Slider(bool bHidden)
        {
            // The parameter shadows the bHidden field: false collapses the panel to the side tab
            // and true expands it again. The side tab takes the panel's full height.
            m_ohiddenSideTab.Height=Height;
            m_oPoint = Location;
            if(!bHidden)
            {
                if(Dock == DockStyle.Left)
                {
                    // Pads the docked side by the side tab's width, so docked children move away
                    // from the edge where the side tab is placed.
                    DockPadding.Left = m_ohiddenSideTab.Width;
                    m_ohiddenSideTab.Location = m_oPoint;
                }
                else
                {
                    DockPadding.Right = m_ohiddenSideTab.Width;
                    m_ohiddenSideTab.Location = new Point(m_oPoint.X +
                        Width - m_ohiddenSideTab.Width,
                        m_oPoint.Y);
                }
                // Shrinks in steps and stops before a width below the side tab's; from 250 with
                // Increments 10 and a 25-pixel tab, the last width set is 30.
                for(Int32 x = Size.Width;x >= m_ohiddenSideTab.Width;x-=Increments)
                {
                    Size=new Size(x,Size.Height);
                }
                m_oPinButton.Visible = false;
                m_ohiddenSideTab.Title = m_oCaption.TextDisplay;
                // The side tab goes on the parent, not on this panel, and is brought to the front
                // over the narrowed panel.
                m_oParentForm.Controls.Add(m_ohiddenSideTab);
                m_ohiddenSideTab.BringToFront();                
                m_ohiddenSideTab.Show();
                bSlidedIn = true;
                if(SplitterUsed !=  null)
                {
                    SplitterUsed.Visible =false;
                }
            }
            else
            {
                DockPadding.All = 0;
                // Grows toward 250 exclusive; from 30 with Increments 10, the widths run 30, 40
                // through 240, and 240 is the last width set.
                for(Int32 x = Size.Width;x < 250;x+=Increments)
                {
                    Size = new Size(x,Size.Height);
                }
                m_oPinButton.Visible = true;
                m_ohiddenSideTab.Hide();
                Show();
                bSlidedIn = false;
                if(SplitterUsed != null)
                {
                    SplitterUsed.Visible = true;
                }
            }
        }	
        private void m_oSideButton_MouseHover(object sender, EventArgs e)
        {
            // Expands only when auto-hide mode is on and the panel is collapsed. DockPadding is
            // not reset and the side tab is not hidden here, so the next mouse move outside the
            // panel collapses it again through Parent_MouseMove.
            if(bHidden && bSlidedIn)
            {
                Show();
                // Each width set is the loop value plus 15; from 25 with Increments 1, x runs from
                // 25 to 249 and the final width is 264.
                for(Int32 x = Size.Width;x < 250;x+=Increments)
                {
                    Size = new Size(x + 15,Size.Height);
                }
                m_oPinButton.Visible = true;
                bSlidedIn = false;
                if(SplitterUsed != null)
                {
                    SplitterUsed.Visible = true;
                }
            }
        }
        private void m_oPinButton_Click(object sender, EventArgs e)
        {
            // Slider gets the field's value before it flips, so entering auto-hide collapses the
            // panel and leaving it expands the panel; image indexes 1 and 0 mark the two states.
            if(!bHidden)
            {
                m_oPinButton.ImageIndex = 1;
                Slider(bHidden);
                bHidden = true;
            }
            else
            {
                m_oPinButton.ImageIndex = 0;
                Slider(bHidden);
                bHidden = false;
            }
        }
        /// <summary>
        /// This method registers the event handlers for the auto
        /// hide panel.
        /// </summary>
        private void FindControls(Control OParentCtrl)
        {
            // Recursion stops at this panel, so its children are not hooked, though its parent's
            // loop still hooks the panel's own MouseMove.
            if(OParentCtrl != this)
            {
                foreach(Control childctrl in OParentCtrl.Controls)
                {
                    childctrl.MouseMove += new
                        MouseEventHandler(Parent_MouseMove);
                    if(childctrl.HasChildren)
                    {
                        // The field only holds the child being recursed into, and FindControls
                        // reads it straight back.
                        m_oChildParentForm=childctrl;
                        FindControls(m_oChildParentForm);
                    }
                }
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(CAutoHide));
            m_oImageList = new System.Windows.Forms.ImageList(components);
            m_oImageList.ImageSize = new System.Drawing.Size(16, 16);
            m_oImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("m_oImageList.ImageStream")));
            m_oImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.BackColor = System.Drawing.SystemColors.ControlDark;
            this.Size = new System.Drawing.Size(288, 552);
        }
        #endregion //Windows Form Designer generated code
        #endregion //Private Methods
    }
}
