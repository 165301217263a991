/*
 * Holds ten tag strings, all starting with "PD-". Each field name puts an underscore where its
 * value has a hyphen, since C# identifiers cannot contain one.
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    public static class CX400Tags
    {
        public const string PD_O = "PD-O";
        public const string PD_A1 = "PD-A1";
        public const string PD_A2 = "PD-A2";
        public const string PD_A3 = "PD-A3";
        public const string PD_A4 = "PD-A4";
        public const string PD_A5 = "PD-A5";
        public const string PD_A6 = "PD-A6";
        public const string PD_PC = "PD-PC";
        public const string PD_C = "PD-C";
        public const string PD_OFN = "PD-OFN";
    }
}
