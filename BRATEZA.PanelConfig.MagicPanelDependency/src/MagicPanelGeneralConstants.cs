namespace BRATEZA.PanelConfig.MagicPanelDependency
{
    /// <summary>
    /// This class contains special properties, that shall be used at places,
    /// where special property handling occurs.
    /// Note: do not use already defined special properties
    /// </summary>
    public class MagicPanelSpecialProperties
    {
        /// <summary>
        /// Gets current consumption special property displayname.
        /// </summary>
        /// <value>The CP special property name.</value>
        public static string CurrentConsumption
        {
            get
            {
                // Value equals the property name, so renaming the property with a refactoring tool
                // leaves the stored string unchanged.
                return "CurrentConsumption";
            }
        }

        /// <summary>
        /// Gets CurrentPowerConsumption special property name for LSN BM FW 8x.
        /// </summary>
        /// <value>The CP special property name.</value>
        public static string CurrentConsumptionLSNi
        {
            get
            {
                // The value ends in upper-case "LSNI" while the property is named
                // CurrentConsumptionLSNi; ordinal string comparison is case-sensitive, so lookups
                // must use this value and not the property name.
                return "CurrentConsumptionLSNI";
            }
        }

        /// <summary>
        /// Gets current consumption special property name.
        /// </summary>
        /// <value>The CP special property name.</value>
        public static string spCurrentConsumption
        {
            get
            {
                // The leading '$' is part of the name, so this value never equals
                // CurrentConsumption; code that maps the display name to this name must add or
                // strip the prefix itself.
                return "$spCurrentConsumption";
            }
        }

        /// <summary>
        /// Gets CurrentPowerConsumption special property name for LSN BM FW 8x.
        /// </summary>
        /// <value>The CP special property name.</value>
        public static string spCurrentConsumptionLSNI
        {
            get
            {
                // Same '$' prefix rule as spCurrentConsumption, and the trailing "LSNI" is upper
                // case here, matching CurrentConsumptionLSNi's value even though the property
                // names differ in case.
                return "$spCurrentConsumptionLSNI";
            }
        }
    }

    /// <summary>
    /// This class contains enums used in the panel.
    /// </summary>
    public class GeneralEnums
    {
        /// <summary>
        /// Gets the name of the Do not execute com adr dependency enum variable.
        /// </summary>
        public static string DoNotExecuteComAdrDependency
        {
            // The value equals the property name; it names an enum variable and is not itself an
            // enum value.
            get { return "DoNotExecuteComAdrDependency"; }
        }

        /// <summary>
        /// Gets the name of the CC complet or partial reset enum variable.
        /// </summary>
        public static string ConsistencyCheckDialogResult
        {
            // Names the variable that holds a consistency check result; the value is a name, not a
            // result.
            get { return "ConsistencyCheckDialogResult"; }
        }
    }

    /// <summary>
    /// This class contains Physical Addresses, that shall be used at places,
    /// where special physical address is needed
    /// </summary>
    public class FixedPhysicalAddresses
    {
        /// <summary>
        /// Gets Physical Address of the Empty Port.
        /// </summary>
        /// <value>The physical address of empty port</value>
        public static string EmptyPortAddress
        {
            get
            {
                return "0.0.0.0";
            }
        }

        /// <summary>
        /// Gets Physical Address of the Onboard Module.
        /// </summary>
        /// <value>The physical address of the onboard module</value>
        public static string OnboardModule
        {
            get
            {
                // Differs from EmptyPortAddress in its first and second parts, so a code path that
                // only checks for the empty port address will not skip the onboard module.
                return "128.1.0.0";
            }
        }
    }

    /// <summary>
    /// Contains the name/tag of the buttons of the panel that are provided by the panel
    /// and not by the RPS framework.
    /// </summary>
    public class MagicPanelSpecificButtonTags
    {
        #region Template
        /// <summary>
        /// Gets the tag of the Export Template Button of the panel.
        /// </summary>
        public static string TEMPLATE_EXPORT
        {
            get
            {
                // Every tag in this class is a fresh literal per get; all properties are static
                // and read-only, so values cannot be changed at run time.
                return "TEMPLATE_EXPORT";
            }
        }

        /// <summary>
        /// Gets the tag of the Import Template Button of the panel.
        /// </summary>
        public static string TEMPLATE_IMPORT
        {
            get
            {
                return "TEMPLATE_IMPORT";
            }
        }
        #endregion

        #region LSN
        /// <summary>
        /// Gets the tag for the CMS RPS log
        /// </summary>
        public static string CMS_RPS_LOG
        {
            get
            {
                // Grouped under the LSN region together with FullAutoDet_With_Redunt_LSN; the
                // region has no effect on the value.
                return "CMS_RPS_LOG";
            }
        }

        /// <summary>
        /// Gets the tag for executing Detect All with redundant
        /// </summary>
        public static string FullAutoDet_With_Redunt_LSN
        {
            get
            {
                // The abbreviations "Redunt" and "LSN" are part of the value and must be kept as
                // written.
                return "FullAutoDet_With_Redunt_LSN";
            }
        }
        #endregion

        #region Default command buttons
        /// <summary>
        /// Gets the name of the command used for doing the Consistency Check
        /// </summary>
        public static string ConfigConsistencyCheck
        {
            get
            {
                // Three consistency-check tags exist with distinct values: this one,
                // "CONSISTENCY_CHECKS" and "CONSISTENCY_CHECK"; a handler registered for one will
                // not fire for the others.
                return "CONFIG_CONSISTENCY_CHECK";
            }
        }

        /// <summary>
        /// Gets the name of the command used for doing the Consistency Check
        /// </summary>
        public static string ConsistencyChecks
        {
            get
            {
                // Differs from ConsistencyCheck only by the trailing 'S', so a typo in a tag
                // comparison silently selects the other command.
                return "CONSISTENCY_CHECKS";
            }
        }

        /// <summary>
        /// Gets the name of the command used for getting device configuration
        /// </summary>
        public static string GetConfig
        {
            get
            {
                return "GET_CONFIG";
            }
        }

        /// <summary>
        /// Gets the name of the command used for getting device configuration
        /// </summary>
        public static string GetConfigEx
        {
            get
            {
                // Distinct from GetConfig's "GET_CONFIG"; a prefix match on "GET_CONFIG" would
                // catch both tags.
                return "GET_CONFIG_EX";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Transforming device configuration
        /// </summary>
        public static string Transform
        {
            get
            {
                return "TRANSFORMCONFIG";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Remorting device configuration
        /// </summary>
        public static string RemortTerminal
        {
            get
            {
                // The spelling "REMORT" is part of the tag value; correcting it here breaks any
                // comparison against the existing tag.
                return "REMORTTERMINAL";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Rebooting the device
        /// </summary>
        public static string Reboot
        {
            get
            {
                return "REBOOT";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Finding Node
        /// </summary>
        public static string FindNode
        {
            get
            {
                return "FINDNODE";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Setting device Security
        /// </summary>
        public static string SetSecurity
        {
            get
            {
                return "SETSECURITY";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Saving device Security
        /// </summary>
        public static string SaveSecurity
        {
            get
            {
                return "SAVESECURITY";
            }
        }

        /// <summary>
        /// Gets the name of the command used for making the device connect
        /// </summary>
        public static string Connect
        {
            get
            {
                return "CONNECT";
            }
        }

        /// <summary>
        /// Gets the name of the command used for making the device disconnect
        /// </summary>
        public static string Disconnect
        {
            get
            {
                return "DISCONNECT";
            }
        }

        /// <summary>
        /// Gets the name of the command used for SendRecv operation
        /// </summary>
        public static string SendRecv
        {
            get
            {
                return "SENDRECV";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Comparing device configuration
        /// </summary>
        public static string Compare
        {
            get
            {
                return "COMPARE";
            }
        }

        /// <summary>
        /// Gets the name of the command used for getting device History
        /// </summary>
        public static string GetHistory
        {
            get
            {
                return "GETHISTORY";
            }
        }

        /// <summary>
        /// Gets the name of the command used for View device History
        /// </summary>
        public static string ViewHistory
        {
            get
            {
                return "VIEWHISTORY";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Diagnostics of the device
        /// </summary>
        public static string Diagnostics
        {
            get
            {
                return "DIAGNOSTICS";
            }
        }

        /// <summary>
        /// Gets the name of the command used for General Help of the device
        /// </summary>
        public static string GeneralHelp
        {
            get
            {
                return "GENHELP";
            }
        }

        /// <summary>
        /// Gets the name of the command used for navigating to the Product Documentation
        /// </summary>
        public static string ProductDocumentation
        {
            get
            {
                return "PROD_DOC";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Navigating to Panel Specific Help
        /// </summary>
        public static string PanelSpecificHelp
        {
            get
            {
                return "PANELSPECHELP";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Exit
        /// </summary>
        public static string Exit
        {
            get
            {
                return "EXIT";
            }
        }

        /// <summary>
        /// Gets the name of the command used for default button
        /// </summary>
        public static string Default
        {
            get
            {
                // "DEFAULT" is an ordinary tag string like the others; nothing here gives it
                // fallback meaning.
                return "DEFAULT";
            }
        }
        #endregion

        #region Node Tree View
        /// <summary>
        /// Gets the name of the command used for Tree View Home button
        /// </summary>
        public static string TreeView
        {
            get
            {
                return "TREEVIEW";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Details ListBox button
        /// </summary>
        public static string DetailsListbox
        {
            get
            {
                return "DETAILS_LISTBOX";
            }
        }

        #endregion
        #region Grouped Checkbox

        /// <summary>
        /// Gets the name of the command used for number of times checkbox
        /// </summary>
        public static string NoOfTimes
        {
            get
            {
                // Listed under the grouped checkbox region but returned as a tag string like the
                // button tags, so it shares their name space and must stay unique among them.
                return "NO_OF_TIMES";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Cancel button
        /// </summary>
        public static string Cancel
        {
            get
            {
                return "CANCEL";
            }
        }

        /// <summary>
        /// Gets the name of the command used for OK button
        /// </summary>
        public static string Ok
        {
            get
            {
                return "OK";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Save button
        /// </summary>
        public static string Save
        {
            get
            {
                return "SAVE";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Available button
        /// </summary>
        public static string Available
        {
            get
            {
                return "AVAILABLE";
            }
        }
        #endregion

        #region Tree View Home
        /// <summary>
        /// Gets the name of the command used for File Menu dropdown button
        /// </summary>
        public static string File
        {
            get
            {
                return "FILE";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Operations Menu dropdown button
        /// </summary>
        public static string Operations
        {
            get
            {
                return "OPERATIONS";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Node Related Menu dropdown button
        /// </summary>
        public static string NodeRelated
        {
            get
            {
                return "NODE_RELATED";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Communication Menu dropdown button
        /// </summary>
        public static string Communication
        {
            get
            {
                return "COMMUNICATION";
            }
        }

        /// <summary>
        /// Gets the name of the command used for History Menu dropdown button
        /// </summary>
        public static string History
        {
            get
            {
                return "HISTORY";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Help Dropdown button
        /// </summary>
        public static string Help
        {
            get
            {
                return "HELP";
            }
        }

        /// <summary>
        /// Gets the name of the command used for List View button
        /// </summary>
        public static string ListView
        {
            get
            {
                return "LISTVIEW";
            }
        }
        #endregion

        /// <summary>
        /// Gets the name of the command used for Config Consistency Check
        /// </summary>
        public static string ConsistencyCheck
        {
             get
            {
                // Not the same string as ConfigConsistencyCheck ("CONFIG_CONSISTENCY_CHECK")
                // although both summaries describe a config consistency check.
                return "CONSISTENCY_CHECK";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Report
        /// </summary>
        public static string Report
        {
            get
            {
                return "REPORT";
            }
        }

        /// <summary>
        /// Gets the name of the command used for switching onboard configuration between 
        /// Store and Primary
        /// </summary>
        public static string SwitchConfig
        {
            get
            {
                // Separate from SwitchFirmware's "SWITCH_FIRMWARE"; both share the "SWITCH_"
                // prefix.
                return "SWITCH_CONFIG";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Down Load
        /// </summary>
        public static string DownloadFirmware
        {
            get
            {
                // Paired with GetFirmware; the two tags differ in their first word, so they never
                // collide in a tag lookup.
                return "DOWNLOAD_FIRMWARE";
            }
        }

        /// <summary>
        /// Gets the name of the command used for switching firmware between 
        /// Primary and Store
        /// </summary>
        public static string SwitchFirmware
        {
            get
            {
                return "SWITCH_FIRMWARE";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Uploading Firmware
        /// </summary>
        public static string GetFirmware
        {
            get
            {
                // The tag reads GET_FIRMWARE while the summary describes uploading, so match on
                // the tag, not on the wording of the description.
                return "GET_FIRMWARE";
            }
        }

        /// <summary>
        /// Gets the name of the command used for Getting Topology
        /// </summary>
        public static string GetTopology
        {
            get
            {
                return "GET_TOPOLOGY";
            }
        }

        /// <summary>
        /// Gets the name of the command used for getting Module List from Panel
        /// </summary>
        public static string GetModulelist
        {
            get
            {
                return "GET_MODULE_LIST";
            }
        }

        /// <summary>
        /// Gets the name of the command used for getting tooltip
        /// </summary>
        public static string ToolTip
        {
            get
            {
                return "TOOLTIP";
            }
        }
        
        /// <summary>
        /// Gets the name of the command used for stopping leds blinking
        /// </summary>
        public static string StopLEDBlink
        {
            get
            {
                // Unlike most tags here this value is mixed case with underscores, so
                // case-sensitive comparisons must use exactly "Stop_LED_Blinking".
                return "Stop_LED_Blinking";
            }
        }

        /// <summary>
        /// Gets the name of the command used for LED blinking Promotion Message
        /// </summary>
        public static string LEDBlinkPromotionMsg
        {
            get
            {
                // Mixed case like StopLEDBlink; the value does not follow the upper-case
                // convention of the other tags.
                return "Blink_LED_Promotion_Msg";
            }
        }
    }
}
