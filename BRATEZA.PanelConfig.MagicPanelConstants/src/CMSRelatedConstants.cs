/*
 * Holds option tokens as compile-time strings. Every value but AddrX400 is a short code starting
 * with a dash, one for each file, language, contract, customer, address, connection or callback
 * field.
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    public static class CMSRelatedConstants
    {
        public const string FileName = "-a";
        public const string FilePath = "-d";
        public const string Language = "-l";
        public const string ContractNumber = "-xv";
        public const string CustomerNameFld1 = "-xn1";
        public const string CustomerNameFld2 = "-xn2";
        public const string CustomerNameFld3 = "-xn3";
        public const string CustomerStreet = "-xs";
        public const string CustomerPostalcode = "-xp";
        public const string CustomerCity = "-xc";
        public const string CustomerPhoneNum = "-xf1";
        public const string CustomerEmailId = "-xe";
        public const string CMSAddress = "-sc";
        public const string TTConnectionString = "-cl";
        public const string CallbackNumber = "-cb";
        /// <summary>
        /// AddrX400 alone has no leading dash, so a check for "-" will not pick it out with the
        /// others.
        /// </summary>
        public const string AddrX400 = "X400";
    }
}
