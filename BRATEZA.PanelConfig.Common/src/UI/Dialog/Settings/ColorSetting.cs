/*
 * Pairs a setting name with a colour value that may be null.
 */
using System.Drawing;
using Ixdalin.BT.RPS.Service.Settings;

namespace BRATEZA.PanelConfig.Common.UI.Dialog.Settings
{
    public class ColorSetting
    {
        public SettingName Name { get; set; }
        public Color? Color { get; set; }
    }
}
