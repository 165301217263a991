using System.Collections.Generic;
using System.Drawing;
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.Common.UI.Images
{
    /// <summary>
    /// The pictures of the panel modules on the rail editor, by device. The module pictures are
    /// not part of the code, so each module is drawn as a plain module front carrying its device
    /// name; a picture is drawn once and kept.
    /// </summary>
    public sealed class PanelModuleIcons : ImagesBase
    {
        public static PanelModuleIcons Instance { get; } = new PanelModuleIcons();

        private readonly Dictionary<string, Image> _icons = new Dictionary<string, Image>();

        private PanelModuleIcons()
        {
        }

        public Image this[DeviceNodeName deviceName]
        {
            get
            {
                var key = deviceName?.ToString() ?? string.Empty;
                lock (_icons)
                {
                    if (!_icons.TryGetValue(key, out var icon))
                    {
                        icon = Draw(key);
                        _icons.Add(key, icon);
                    }
                    return icon;
                }
            }
        }

        private static Image Draw(string text)
        {
            var bitmap = new Bitmap(64, 96);
            using (var graphics = Graphics.FromImage(bitmap))
            using (var font = new Font(FontFamily.GenericSansSerif, 7f))
            using (var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            {
                graphics.Clear(IxdalinColors.IxdalinGray90);
                graphics.DrawRectangle(Pens.DimGray, 0, 0, bitmap.Width - 1, bitmap.Height - 1);
                graphics.DrawString(text, font, Brushes.Black, new RectangleF(2, 2, bitmap.Width - 4, bitmap.Height - 4), format);
            }
            return bitmap;
        }
    }
}
