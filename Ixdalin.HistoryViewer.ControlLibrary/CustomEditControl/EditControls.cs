// Edit controls of the history viewer's control library: an integer text box with a range, and
// a box that joins several of them with a separator (e.g. "12-3" or "1-2-3-4").
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Ixdalin.HistoryViewer.ControlLibrary.CustomEditControl
{
    /// <summary>A text box that takes digits only, within MinValue..MaxValue.</summary>
    public class IntegerTextBox : TextBox
    {
        /// <summary>
        /// MinValue, which defaults to 0, is enforced only when focus leaves; MaxValue on every
        /// text change.
        /// </summary>
        public int MinValue { get; set; }
        public int MaxValue { get; set; } = int.MaxValue;

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Control characters such as backspace and copy or paste shortcuts pass; other
            // non-digits are swallowed by marking the key handled.
            if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
            base.OnKeyPress(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            // Parsing as long lets text beyond the int range still compare: with MaxValue 255,
            // typing "300" turns the text into "255".
            if (Text.Length > 0 && long.TryParse(Text, out long lValue) && lValue > MaxValue)
            {
                Text = MaxValue.ToString();
                // Setting Text moves the caret to the start; putting it back at the end lets
                // typing continue.
                SelectionStart = Text.Length;
            }
            base.OnTextChanged(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            // Checking only on leave lets partial input through: with MinValue 10 one can type "1"
            // and then "5"; leaving with "3" gives "10", and empty text stays empty.
            if (Text.Length > 0 && long.TryParse(Text, out long lValue) && lValue < MinValue)
            {
                Text = MinValue.ToString();
            }
            base.OnLeave(e);
        }
    }

    /// <summary>Integer boxes shown side by side; Value is their texts joined by Seperator.</summary>
    public class NewCustomEditBox : UserControl
    {
        private readonly ItemList m_oItems;
        private char m_cSeperator = '-';

        public event EventHandler ValueChanged;

        public NewCustomEditBox()
        {
            m_oItems = new ItemList(this);
            BackColor = SystemColors.Window;
            Size = new Size(120, 22);
        }

        public ItemList Items { get { return m_oItems; } }

        public char Seperator
        {
            get { return m_cSeperator; }
            // The separator labels show this character, so they are rebuilt; Value also splits and
            // joins by it.
            set { m_cSeperator = value; LayoutItems(); }
        }

        /// <summary>The item texts joined by the separator.</summary>
        public string Value
        {
            get { return string.Join(m_cSeperator.ToString(), m_oItems.Select(i => i.Text)); }
            set
            {
                // Parts map to boxes by position: with three boxes, "1-2" gives "1", "2" and "",
                // and "1-2-3-4" drops the "4".
                string[] sParts = (value ?? string.Empty).Split(m_cSeperator);
                for (int i = 0; i < m_oItems.Count; i++)
                {
                    m_oItems[i].Text = i < sParts.Length ? sParts[i] : string.Empty;
                }
            }
        }

        public override string Text
        {
            get { return Value; }
            set { Value = value; }
        }

        internal void LayoutItems()
        {
            SuspendLayout();
            // Boxes and new separator labels are added afresh on every layout, left to right.
            Controls.Clear();
            int iCount = m_oItems.Count;
            if (iCount > 0)
            {
                int iSepWidth = 10;
                // A client width of 120 with three items and two 10-pixel separators gives (120 -
                // 20) / 3 = 33 pixels per box; no box gets less than 10.
                int iWidth = Math.Max(10, (ClientSize.Width - (iCount - 1) * iSepWidth) / iCount);
                int iX = 0;
                for (int i = 0; i < iCount; i++)
                {
                    IntegerTextBox oBox = m_oItems[i];
                    oBox.Location = new Point(iX, 2);
                    oBox.Width = iWidth;
                    Controls.Add(oBox);
                    iX += iWidth;
                    if (i < iCount - 1)
                    {
                        Controls.Add(new Label { Text = m_cSeperator.ToString(), Location = new Point(iX, 2), Size = new Size(iSepWidth, 16), TextAlign = ContentAlignment.MiddleCenter });
                        iX += iSepWidth;
                    }
                }
            }
            ResumeLayout(false);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutItems();
        }

        internal void OnItemChanged()
        {
            // Raised once for each box whose text changes, so setting Value can raise it several
            // times.
            ValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The integer boxes of the edit box.</summary>
        public class ItemList : List<IntegerTextBox>
        {
            private readonly NewCustomEditBox m_oOwner;

            internal ItemList(NewCustomEditBox oOwner)
            {
                m_oOwner = oOwner;
            }

            /// <summary>
            /// Hides List.Add: only boxes added here get the change hook and a relayout; Insert,
            /// AddRange or a call through a List&lt;IntegerTextBox&gt; reference reaches the base
            /// list without either.
            /// </summary>
            public new void Add(IntegerTextBox oBox)
            {
                base.Add(oBox);
                oBox.TextChanged += (s, e) => m_oOwner.OnItemChanged();
                m_oOwner.LayoutItems();
            }
        }
    }
}
