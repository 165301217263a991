// Group box bar of the history viewer's control library: a panel stacking collapsible group
// boxes (each with an optional check box in its title) one under another.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ixdalin.HistoryViewer.ControlLibrary
{
    public delegate void GroupBoxEventHandler(object sender, GroupBoxEventArgs e);

    public class GroupBoxEventArgs : EventArgs
    {
        public GroupBoxEventArgs(CollapsibleGroupBox oGroupBox)
        {
            GroupBox = oGroupBox;
        }

        public CollapsibleGroupBox GroupBox { get; }
    }

    /// <summary>Stacks its collapsible group boxes along Orientation.</summary>
    public class GroupBoxBar : Panel
    {
        public event GroupBoxEventHandler CheckChanged;
        public event GroupBoxEventHandler AfterCollapse;
        public event GroupBoxEventHandler AfterExpand;

        public GroupBoxBar()
        {
            AutoScroll = true;
        }

        public DockStyle Orientation { get; set; } = DockStyle.Top;

        /// <summary>The group boxes, top first.</summary>
        public List<CollapsibleGroupBox> Items
        {
            get { return Controls.OfType<CollapsibleGroupBox>().Reverse().ToList(); }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            if (e.Control is CollapsibleGroupBox)
            {
                e.Control.Dock = Orientation;
            }
            base.OnControlAdded(e);
        }

        internal void RaiseCheckChanged(CollapsibleGroupBox oBox) { CheckChanged?.Invoke(this, new GroupBoxEventArgs(oBox)); }
        internal void RaiseAfterCollapse(CollapsibleGroupBox oBox) { AfterCollapse?.Invoke(this, new GroupBoxEventArgs(oBox)); }
        internal void RaiseAfterExpand(CollapsibleGroupBox oBox) { AfterExpand?.Invoke(this, new GroupBoxEventArgs(oBox)); }
    }

    /// <summary>A group box whose title button collapses it to its title row.</summary>
    public class CollapsibleGroupBox : GroupBox
    {
        private const int CollapsedHeight = 22;
        private readonly CheckBox m_oCheckBox;
        private readonly Button m_oToggle;
        private bool m_bExpanded = true;
        private int m_iExpandedHeight;

        public CollapsibleGroupBox()
        {
            // The title button sits at the right end (see OnSizeChanged), clear of the title text.
            m_oToggle = new Button { Size = new Size(16, 16), Location = new Point(Width - 20, 0), Text = "-", FlatStyle = FlatStyle.Flat, TabStop = false };
            m_oToggle.Click += (s, e) => { if (m_bExpanded) Collapse(); else Expand(); };
            m_oCheckBox = new CheckBox { Location = new Point(6, 0), AutoSize = true, Visible = false };
            m_oCheckBox.CheckedChanged += (s, e) => GroupBoxBar?.RaiseCheckChanged(this);
            Controls.Add(m_oToggle);
            Controls.Add(m_oCheckBox);
        }

        public GroupBoxBar GroupBoxBar { get; set; }

        /// <summary>Shows a check box in the title.</summary>
        public bool CheckBoxRequired
        {
            get { return m_oCheckBox.Visible; }
            set { m_oCheckBox.Visible = value; }
        }

        public bool Checked
        {
            get { return m_oCheckBox.Checked; }
            set { m_oCheckBox.Checked = value; }
        }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; if (m_oCheckBox != null) m_oCheckBox.Text = value; }
        }

        public bool Expanded
        {
            get { return m_bExpanded; }
            set { if (value) Expand(); else Collapse(); }
        }

        public void Expand()
        {
            if (m_bExpanded)
            {
                return;
            }
            // The height changes while Expanded still tells the old state: a Resize handler (the
            // export dialog's) sizes its form for the state the box is leaving.
            m_oToggle.Text = "-";
            if (m_iExpandedHeight > CollapsedHeight)
            {
                Height = m_iExpandedHeight;
            }
            m_bExpanded = true;
            GroupBoxBar?.RaiseAfterExpand(this);
        }

        public void Collapse()
        {
            if (!m_bExpanded)
            {
                return;
            }
            int iExpandedHeight = Height;
            m_oToggle.Text = "+";
            Height = CollapsedHeight;
            m_bExpanded = false;
            m_iExpandedHeight = iExpandedHeight;
            GroupBoxBar?.RaiseAfterCollapse(this);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            m_oToggle.Left = Width - 20;
            if (m_bExpanded)
            {
                m_iExpandedHeight = Height;
            }
            base.OnSizeChanged(e);
        }
    }
}
