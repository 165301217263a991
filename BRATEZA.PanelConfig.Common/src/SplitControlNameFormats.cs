/*
 * Supplies control-name prefix strings equal to fifteen of the ControlNameFormats values with the
 * leading "m_" removed; for example, "m_otxtp" becomes "otxtp". No other state or logic is
 * involved.
 */
namespace BRATEZA.PanelConfig.Common
{
    public class SplitControlNameFormats
    {
        /// <summary>
        /// As in ControlNameFormats, "otxt" is a prefix of "otxtp", "otxtr", "otxti" and "otxtf",
        /// so a StartsWith test must check those before TextBox.
        /// </summary>
        public static string TextBox
        {
            get { return "otxt"; }
        }

        public static string PasswordTextBox
        {
            get { return "otxtp"; }
        }

        public static string ReadOnlyTextBox
        {
            get { return "otxtr"; }
        }

        public static string IntegerTextBox
        {
            get { return "otxti"; }
        }

        public static string FloatTextBox
        {
            get { return "otxtf"; }
        }

        public static string IPAddressTextBox
        {
            get { return "oIPtxt"; }
        }

        public static string IPAddressTextBoxReadOnly
        {
            get { return "oIPRtxt"; }
        }

        public static string Label
        {
            get { return "olbl"; }
        }

        public static string Button
        {
            get { return "obtn"; }
        }

        public static string GroupBox
        {
            get { return "ogrp"; }
        }

        /// <summary>
        /// "ocmb" and "ochk" likewise prefix their read-only forms, "ocmbr" and "ochkr".
        /// </summary>
        public static string ComboBox
        {
            get { return "ocmb"; }
        }

        public static string ReadOnlyComboBox
        {
            get { return "ocmbr"; }
        }

        public static string CheckBox
        {
            get { return "ochk"; }
        }

        public static string ReadOnlyCheckBox
        {
            get { return "ochkr"; }
        }

        public static string ListBox
        {
            get { return "olst"; }
        }
    }
}
