// Custom tooltip of the history viewer's control library: a ToolTip that draws its list of
// items (one line each, with its own font) over the controls it is switched on for.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;

namespace Ixdalin.HistoryViewer.ControlLibrary.CustomToolTip
{
    /// <summary>One line of a custom tooltip.</summary>
    [Serializable]
    [TypeConverter(typeof(CustomToolTipItemConverter))]
    public class CustomToolTipItem
    {
        public CustomToolTipItem() : this(string.Empty) { }

        public CustomToolTipItem(string sText)
        {
            Text = sText;
        }

        public string Text { get; set; }
        public Font Font { get; set; }
    }

    /// <summary>Reads an item from its text (as the layout resources hold it).</summary>
    public class CustomToolTipItemConverter : TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            return value is string s ? new CustomToolTipItem(s) : base.ConvertFrom(context, culture, value);
        }
    }

    /// <summary>A tooltip showing its items as lines.</summary>
    public class CustomToolTip : ToolTip
    {
        private readonly List<CustomToolTipItem> m_oItems = new List<CustomToolTipItem>();

        public CustomToolTip()
        {
            OwnerDraw = true;
            Popup += OnPopupItems;
            Draw += OnDrawItems;
        }

        public CustomToolTip(IContainer oContainer) : this()
        {
            oContainer.Add(this);
        }

        public List<CustomToolTipItem> Items { get { return m_oItems; } }

        /// <summary>Switches the item tooltip on or off for a control.</summary>
        public void SetShowCustomToolTip(Control oControl, bool bShow)
        {
            SetToolTip(oControl, bShow ? " " : null);
        }

        private IEnumerable<CustomToolTipItem> ShownItems()
        {
            return m_oItems.Where(i => i != null && !string.IsNullOrEmpty(i.Text));
        }

        private Font FontOf(CustomToolTipItem oItem)
        {
            return oItem.Font ?? SystemFonts.StatusFont ?? Control.DefaultFont;
        }

        private void OnPopupItems(object sender, PopupEventArgs e)
        {
            int iWidth = 0, iHeight = 0;
            foreach (CustomToolTipItem oItem in ShownItems())
            {
                Size oSize = TextRenderer.MeasureText(oItem.Text, FontOf(oItem));
                iWidth = Math.Max(iWidth, oSize.Width);
                iHeight += oSize.Height;
            }
            if (iHeight == 0)
            {
                e.Cancel = true;
                return;
            }
            e.ToolTipSize = new Size(iWidth + 8, iHeight + 6);
        }

        private void OnDrawItems(object sender, DrawToolTipEventArgs e)
        {
            e.DrawBackground();
            e.DrawBorder();
            int iY = e.Bounds.Top + 3;
            foreach (CustomToolTipItem oItem in ShownItems())
            {
                Font oFont = FontOf(oItem);
                TextRenderer.DrawText(e.Graphics, oItem.Text, oFont, new Point(e.Bounds.Left + 4, iY), SystemColors.InfoText);
                iY += TextRenderer.MeasureText(oItem.Text, oFont).Height;
            }
        }
    }
}
