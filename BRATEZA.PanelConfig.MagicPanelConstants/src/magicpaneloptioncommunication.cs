/*
 * Holds option names, settings file names and defaults for communication options as strings.
 * Several values are field-style names such as "m_otxt_CloudAddress" rather than readable text, so
 * lookups must use the exact value.
 */
namespace BRATEZA.PanelConfig.MagicPanelConstants
{
    /// <summary>
    /// Contains some Constants for options communication
    /// </summary>
    public static class MagicPanelOptionCommunication
    {
        public const string IPSetting = "IPSettingDirect";
        public const string IPSetting_BoSiNet = "IPSettingBoSiNet";
        public const string Destination_IPAddress = "m_oDestinationIPAddr";
        public const string DestinationPort_BoSiNet = "m_oIntBoSiNetPortNum";
        public const string PanelSiteID_Managed = "m_otxt_PanelSiteID";
        public const string PanelSiteName_Managed = "m_olbl_SystemDispName";
        public const string CloudAddress_Managed = "m_otxt_CloudAddress";
        public const string CloudPortNo_Managed = "m_otxt_CloudPortNo";
        public const string ProxyAddress_Managed = "m_otxt_ProxyAddress";
        public const string ProxyPortNo_Managed = "m_otxt_ProxyPort";
        public const string ProxyAuthenticationRequired = "m_ochk_ProxyReqAuthentication";
        public const string UseProxySetting = "m_ochk_UseProxySetting";
        /// <summary>
        /// Neither file name includes a directory, so each must be combined with a folder path to
        /// locate the file.
        /// </summary>
        public const string ACCOUNT_SPECIFIC_INFO_FILE = "PanelConfigOptions.opt";
        public const string IPTI_ISOLATED_PARAMETER_FILE_NAME = "IPTIProxySettings.opt";  
        public const string Salt = "Salt_Key";
        //default values
        public const string Destination_IPAddress_Deafult = "0.0.0.0";
        /// <summary>
        /// Like the IP default above, the default port is text and needs int.Parse before it can be
        /// used as a number.
        /// </summary>
        public const string DestinationPort_BoSiNet_Default = "25200";
		public const string ValueSeperator = "/";
        public const string ParameterSeperator = ",";
    }
}
