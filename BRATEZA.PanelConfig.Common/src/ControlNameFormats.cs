/*
 * Defines prefix and marker strings for control names as static getters that return fixed
 * literals. Most prefixes start with "m_o", and several are prefixes of others, so a StartsWith
 * test must check the longer form first. For example, "m_otxtf" also starts with "m_otxt" and
 * would be taken for TextBox if tested in the wrong order.
 */
namespace BRATEZA.PanelConfig.Common
{
    public class ControlNameFormats
    {
        /// <summary>
        /// This value is a prefix of FloatTextBox, PasswordTextBox, ReadOnlyTextBox, IntegerTextBox
        /// and TextBoxHex; the first four reappear in SplitControlNameFormats without the leading
        /// "m_".
        /// </summary>
        public static string TextBox
        {
            get { return "m_otxt"; }
        }

        public static string FloatTextBox
        {
            get { return "m_otxtf"; }
        }

        public static string PasswordTextBox
        {
            get { return "m_otxtp"; }
        }

        public static string ReadOnlyTextBox
        {
            get { return "m_otxtr"; }
        }

        public static string IntegerTextBox
        {
            get { return "m_otxti"; }
        }

        public static string TextBoxHex
        {
            get { return "m_otxtx"; }
        }

        /// <summary>
        /// "m_oIPtxt" and "m_oIPRtxt" differ at their sixth character and neither is a prefix of
        /// the other, so the order in which they are tested does not matter.
        /// </summary>
        public static string IPAddressTextBox
        {
            get { return "m_oIPtxt"; }
        }
        
        public static string IPAddressTextBoxReadOnly
        {
            get { return "m_oIPRtxt"; }
        }
        public static string Label
        {
            get { return "m_olbl"; }
        }

        public static string Button
        {
            get { return "m_obtn"; }
        }

        public static string DataGrid
        {
            get { return "m_odg"; }
        }

        public static string GroupBox
        {
            get { return "m_ogrp"; }
        }

        /// <summary>
        /// "m_ocmb" is a prefix of ReadOnlyComboBox's "m_ocmbr", and CheckBox's "m_ochk" likewise
        /// prefixes "m_ochkr".
        /// </summary>
        public static string ComboBox
        {
            get { return "m_ocmb"; }
        }
        
        public static string ImageComboBox
        {
            get { return "m_oImgCmb"; }
        }

        public static string ReadOnlyComboBox
        {
            get { return "m_ocmbr"; }
        }

        public static string PictureBox
        {
            get { return "m_oPictureBox"; }
        }

        public static string CheckBox
        {
            get { return "m_ochk"; }
        }

        public static string ReadOnlyCheckBox
        {
            get { return "m_ochkr"; }
        }

        public static string ListBox
        {
            get { return "m_olst"; }
        }

        /// <summary>
        /// TheCurrentForm carries a leading '$', while SortedListForTheCurrentForm and This both
        /// return plain "this", so the two forms never compare equal.
        /// </summary>
        public static string TheCurrentForm
        {
            get { return "$this"; }
        }

        /// <summary>
        /// This value is two '&gt;' characters, unlike every other value here, each of which starts
        /// with a letter, '$' or '.'.
        /// </summary>
        public static string SpecialControlNameStart
        {
            get { return ">>"; }
        }

        public static string SortedListForTheCurrentForm
        {
            get { return "this"; }
        }

        public static string SortedListForExclusionOfControls
        {
            get { return "Exclude"; }
        }

        public static string This
        {
            get { return "this"; }
        }
        

        /// <summary>
        /// The verbatim @ prefix changes nothing here; the value equals the plain literal "Locked".
        /// </summary>
        public static string Locked
        {
            get { return @"Locked"; }
        }

        public static string RadioButton
        {
            get { return "m_orad"; }
        }
        public static string NumericUpDown
        {
            get { return "m_onup"; }
        }
        public static string TabPage
        {
            get { return "m_otbg"; }
        }
        public static string TabControl
        {
            get { return "m_otbc"; }
        }
        public static string PanelControl
        {
            get { return "m_opnl_Panel"; }
        }
        public static string Splitter
        {
            get { return "m_ospt"; }
        }
        public static string SplitContainer
        {
            get { return "m_ospc"; }
        }
        /// <summary>
        /// ".Panel" begins both ".Panel1" and ".Panel2", so the numbered forms must be matched
        /// first in a StartsWith test; PanelControl's "m_opnl_Panel" uses an underscore and does
        /// not contain ".Panel".
        /// </summary>
        public static string SplitterPanel
        {
            get { return ".Panel"; }
        }
        public static string SplitterPanel1
        {
            get { return ".Panel1"; }
        }
        public static string SplitterPanel2
        {
            get { return ".Panel2"; }
        }
    }
}
