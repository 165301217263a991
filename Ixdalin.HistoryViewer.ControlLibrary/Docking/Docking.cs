// Docking panes of the history viewer's control library, written plainly: each Content is shown
// in a WinForms panel docked to the host form (left, top, ...) with a title bar and a splitter,
// or in a small floating form; hiding removes the panel from view.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Ixdalin.HistoryViewer.ControlLibrary.Docking
{
    /// <summary>Where a content is shown.</summary>
    public enum State
    {
        /// <summary>
        /// Floating shows the pane in its own small tool window, owned by the host form, instead of
        /// docking it to a side.
        /// </summary>
        Floating,
        DockTop,
        DockBottom,
        DockLeft,
        DockRight,
        /// <summary>
        /// DockTopMdi docks exactly like DockTop, because DockOf maps both to DockStyle.Top.
        /// Undocked never reaches a pane: AddContentWithState turns it into DockLeft when the pane
        /// is made.
        /// </summary>
        DockTopMdi,
        Undocked
    }

    /// <summary>Look of the panes (only one look is drawn).</summary>
    public enum VisualStyle
    {
        IDE,
        Plain
    }

    /// <summary>A control shown as a dockable pane.</summary>
    public class Content
    {
        private readonly DockingManager m_oManager;
        /// <summary>
        /// Set by the manager on the first show and kept afterwards, so later shows reuse the same
        /// panel, splitter and floating form.
        /// </summary>
        internal Window m_oWindow;

        internal Content(DockingManager oManager, Control oControl, string sTitle, ImageList oImageList, int iImageIndex)
        {
            m_oManager = oManager;
            Control = oControl;
            Title = sTitle;
            FullTitle = sTitle;
            ImageList = oImageList;
            ImageIndex = iImageIndex;
            // All three sizes start at the control's size when it is added. Only DisplaySize
            // (docked) and FloatingSize (client size of a new floating form) are read when
            // showing.
            DisplaySize = oControl.Size;
            AutoHideSize = oControl.Size;
            FloatingSize = oControl.Size;
        }

        public Control Control { get; }

        /// <summary>The pane's title; a new title shows at once on a pane already made.</summary>
        public string Title
        {
            get { return m_sTitle; }
            // Before the first show there is no pane, so the title is only stored; ShowIn copies
            // it into the label later.
            set { m_sTitle = value; m_oWindow?.SetTitle(value); }
        }
        private string m_sTitle;
        public string FullTitle { get; set; }
        public ImageList ImageList { get; set; }
        public int ImageIndex { get; set; }
        public Size DisplaySize { get; set; }
        public Size AutoHideSize { get; set; }
        public Size FloatingSize { get; set; }
        public Point DisplayLocation { get; set; }
        public DockingManager DockingManager { get { return m_oManager; } }

        /// <summary>True while the pane is shown.</summary>
        public bool Visible { get { return m_oWindow != null && m_oWindow.IsShown; } }

        /// <summary>The pane window holding the content (null before it is first shown).</summary>
        public Window ParentWindowContent { get { return m_oWindow; } }
    }

    /// <summary>The contents of a docking manager, reachable by title.</summary>
    public class ContentCollection : IEnumerable<Content>
    {
        private readonly DockingManager m_oManager;
        /// <summary>
        /// Insertion order is kept, duplicate titles are allowed, and nothing is ever removed from
        /// the list.
        /// </summary>
        private readonly List<Content> m_oList = new List<Content>();

        internal ContentCollection(DockingManager oManager)
        {
            m_oManager = oManager;
        }

        public int Count { get { return m_oList.Count; } }

        public Content this[int iIndex] { get { return m_oList[iIndex]; } }

        /// <summary>The first content with the given title, or null.</summary>
        public Content this[string sTitle]
        {
            // Matches the current Title with ordinal equality, so a renamed content is found by
            // its new name; Find gives null when nothing matches.
            get { return m_oList.Find(c => c.Title == sTitle); }
        }

        public Content Add(Control oControl, string sTitle, ImageList oImageList, int iImageIndex)
        {
            Content oContent = new Content(m_oManager, oControl, sTitle, oImageList, iImageIndex);
            m_oList.Add(oContent);
            return oContent;
        }

        public Content Add(Control oControl, string sTitle)
        {
            // A null image list with index -1 means the pane has no image.
            return Add(oControl, sTitle, null, -1);
        }

        public IEnumerator<Content> GetEnumerator() { return m_oList.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return m_oList.GetEnumerator(); }
    }

    /// <summary>The pane that shows one content: a title bar with help and close buttons over the content.</summary>
    public class Window : Panel
    {
        private readonly Content m_oContent;
        private readonly Label m_oTitle;
        /// <summary>
        /// Created on the first docked show and reused after that; it stays null for a pane that
        /// has only ever floated.
        /// </summary>
        private Splitter m_oSplitter;
        private Form m_oFloatForm;
        /// <summary>
        /// Tracks shown or hidden apart from Control.Visible; Content.Visible and HideContent rely
        /// on it.
        /// </summary>
        internal bool IsShown;

        internal Window(Content oContent, State eState)
        {
            m_oContent = oContent;
            State = eState;
            // Controls dock from the highest child index down. The close button (added last) docks
            // rightmost, help docks to its left, and the title label fills the rest.
            Panel oBar = new Panel { Dock = DockStyle.Top, Height = 20, BackColor = SystemColors.ActiveCaption };
            m_oTitle = new Label { Dock = DockStyle.Fill, Text = oContent.Title, ForeColor = SystemColors.ActiveCaptionText, TextAlign = ContentAlignment.MiddleLeft };
            Button oHelp = new Button { Dock = DockStyle.Right, Width = 20, Text = "?", FlatStyle = FlatStyle.Flat };
            Button oClose = new Button { Dock = DockStyle.Right, Width = 20, Text = "x", FlatStyle = FlatStyle.Flat };
            // Both buttons go through the manager so its events fire; close only hides the pane
            // and never disposes it.
            oHelp.Click += (s, e) => oContent.DockingManager.OnContentHelp(oContent);
            oClose.Click += (s, e) => oContent.DockingManager.HideContent(oContent);
            oBar.Controls.Add(m_oTitle);
            oBar.Controls.Add(oHelp);
            oBar.Controls.Add(oClose);
            // The content is added before the bar, so the bar docks to the top first and the
            // content fills what is left.
            oContent.Control.Dock = DockStyle.Fill;
            Controls.Add(oContent.Control);
            Controls.Add(oBar);
        }

        /// <summary>Where this pane is shown.</summary>
        public State State { get; internal set; }

        internal void SetTitle(string sTitle)
        {
            // A floating pane also shows its title as the form caption, so both are kept in step.
            m_oTitle.Text = sTitle;
            if (m_oFloatForm != null)
            {
                m_oFloatForm.Text = sTitle;
            }
        }

        internal void ShowIn(DockingManager oManager)
        {
            m_oTitle.Text = m_oContent.Title;
            if (State == State.Floating)
            {
                // The floating form is made once. FloatingSize and DisplayLocation are read only
                // then, and later shows keep the form's current size and place.
                if (m_oFloatForm == null)
                {
                    m_oFloatForm = new Form { Text = m_oContent.Title, FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual };
                    m_oFloatForm.ClientSize = m_oContent.FloatingSize;
                    m_oFloatForm.Location = m_oContent.DisplayLocation;
                    // A user close is cancelled and turned into HideContent, so the form survives
                    // and ContentHidden fires; other close reasons let the form close.
                    m_oFloatForm.FormClosing += (s, e) =>
                    {
                        if (e.CloseReason == CloseReason.UserClosing)
                        {
                            e.Cancel = true;
                            oManager.HideContent(m_oContent);
                        }
                    };
                    Dock = DockStyle.Fill;
                    m_oFloatForm.Controls.Add(this);
                }
                m_oFloatForm.Show(oManager.HostForm);
            }
            else
            {
                // Panes dock into the inner control's parent when it has one, else straight into
                // the host form.
                Control oParent = oManager.InnerControl != null && oManager.InnerControl.Parent != null ? oManager.InnerControl.Parent : oManager.HostForm;
                DockStyle eDock = DockOf(State);
                Dock = eDock;
                // On every docked show the size is set again from DisplaySize.
                Size = m_oContent.DisplaySize;
                if (m_oSplitter == null)
                {
                    // The splitter takes the pane's dock side; a Splitter resizes the control
                    // docked just before it.
                    m_oSplitter = new Splitter { Dock = eDock };
                }
                oParent.Controls.Add(this);
                oParent.Controls.Add(m_oSplitter);
                // Docking runs from the highest child index down: the pane docks after the other
                // bars, then its splitter, then the inner (fill) control.
                oParent.Controls.SetChildIndex(this, 0);
                oParent.Controls.SetChildIndex(m_oSplitter, 0);
                if (oManager.InnerControl != null && oManager.InnerControl.Parent == oParent)
                {
                    // Example with a left pane: the inner control ends at index 0, the splitter at
                    // 1 and the pane at 2. The pane docks left, the splitter sits right of it, and
                    // the inner control fills. This step is skipped when the inner control is
                    // absent or sits in another parent.
                    oParent.Controls.SetChildIndex(oManager.InnerControl, 0);
                }
                // HideFrom only made these invisible, so both are shown again here.
                Visible = true;
                m_oSplitter.Visible = true;
            }
            IsShown = true;
        }

        internal void HideFrom()
        {
            // A floating pane hides its whole form. A docked pane and its splitter stay in the
            // parent's controls but turn invisible, so the other docked controls close the gap.
            if (m_oFloatForm != null)
            {
                m_oFloatForm.Hide();
            }
            else
            {
                Visible = false;
                if (m_oSplitter != null)
                {
                    m_oSplitter.Visible = false;
                }
            }
            IsShown = false;
        }

        /// <summary>
        /// Floating never reaches here; Undocked and any other value fall to the left side.
        /// </summary>
        private static DockStyle DockOf(State eState)
        {
            switch (eState)
            {
                case State.DockTop:
                case State.DockTopMdi:
                    return DockStyle.Top;
                case State.DockBottom:
                    return DockStyle.Bottom;
                case State.DockRight:
                    return DockStyle.Right;
                default:
                    return DockStyle.Left;
            }
        }
    }

    /// <summary>Shows, hides and floats the contents over a host form.</summary>
    public class DockingManager
    {
        public delegate void ContentHandler(Content c, EventArgs cea);

        /// <summary>
        /// ContentShown and ContentHidden fire after the pane's change is done; ContentHelp fires
        /// only from a pane's help button.
        /// </summary>
        public event ContentHandler ContentShown;
        public event ContentHandler ContentHidden;
        public event ContentHandler ContentHelp;

        public DockingManager(Form oHostForm, VisualStyle eStyle)
        {
            HostForm = oHostForm;
            Style = eStyle;
            // Contents are bound to this manager through their constructor, so they can call back
            // into it for help and hiding.
            Contents = new ContentCollection(this);
        }

        public Form HostForm { get; }
        public VisualStyle Style { get; }
        public ContentCollection Contents { get; }

        /// <summary>The control that fills the space left by the panes.</summary>
        public Control InnerControl { get; set; }

        /// <summary>The control outside of which no pane docks (e.g. the status bar).</summary>
        public Control OuterControl { get; set; }

        /// <summary>Shows the content in the given state.</summary>
        public Content AddContentWithState(Content oContent, State eState)
        {
            // The pane is made only on the first call. Later calls ignore eState and show the
            // content where it was; for example, a content first added DockLeft stays docked left
            // when added again as Floating.
            if (oContent.m_oWindow == null)
            {
                oContent.m_oWindow = new Window(oContent, eState == State.Undocked ? State.DockLeft : eState);
            }
            ShowContent(oContent);
            return oContent;
        }

        public bool ShowContent(Content oContent)
        {
            if (oContent == null)
            {
                return false;
            }
            // A content shown without AddContentWithState gets a DockLeft pane. Showing a pane
            // that is already visible runs ShowIn again and fires ContentShown again.
            if (oContent.m_oWindow == null)
            {
                oContent.m_oWindow = new Window(oContent, State.DockLeft);
            }
            oContent.m_oWindow.ShowIn(this);
            ContentShown?.Invoke(oContent, EventArgs.Empty);
            return true;
        }

        public bool HideContent(Content oContent)
        {
            // A null or already hidden content returns false and fires no event.
            if (oContent == null || !oContent.Visible)
            {
                return false;
            }
            oContent.m_oWindow.HideFrom();
            ContentHidden?.Invoke(oContent, EventArgs.Empty);
            return true;
        }

        public void HideAllContents()
        {
            foreach (Content oContent in Contents)
            {
                // Contents that are not shown are skipped by HideContent's check; each one that is
                // hidden fires ContentHidden.
                HideContent(oContent);
            }
        }

        internal void OnContentHelp(Content oContent)
        {
            // With no handler attached, a help click does nothing.
            ContentHelp?.Invoke(oContent, EventArgs.Empty);
        }
    }
}
