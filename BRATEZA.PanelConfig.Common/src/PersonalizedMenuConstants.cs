using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// Constants for personalized menu.
    /// </summary>
    public static class PersonalizedMenuConstants
    {
        #region Static Variables
        /// <summary>
        /// PANEL operator Id.
        /// </summary>
        public const string DirectOperatorId = "10008";

        /// <summary>
        /// Remote Operator one Id.
        /// </summary>
        public const string RemoteOperatorOneId = "10016";

        /// <summary>
        /// Remote Operator two Id.
        /// </summary>
        public const string RemoteOperatorTwoId = "10015";

        /// <summary>
        /// Remote Operator three Id.
        /// </summary>
        public const string RemoteOperatorThreeId = "10014";

        /// <summary>
        /// Remote Operator four Id.
        /// </summary>
        public const string RemoteOperatorFourId = "10001";

        /// <summary>
        /// Operator level one permission.
        /// </summary>
        public const string OperatorPermissionLevelOne = "1";

        /// <summary>
        /// Default value for address text box.
        /// </summary>
        public const string DefaultValueForAddressTextBox = "0";

        /// <summary>
        /// Default value for sub address text box.
        /// </summary>
        public const string DefaultValueForSubAddressTextBox = "0";

        /// <summary>
        /// Default value for version.
        /// </summary>
        public const string DefaultValueForApplicableVersion = "*";

        /// <summary>
        /// Default value for panel variant.
        /// </summary>
        public const string DefaultValueForApplicablePanelVariant = "*";

        /// <summary>
        /// Default value for item not found.
        /// </summary>
        public const string DefaultValueForItemNotFound = "NotFound";

        /// <summary>
        /// Default save value for action.
        /// </summary>
        public const string DefaultSaveValueForAction = "OPM_ACT_NONE";

        /// <summary>
        /// Default save value for direction.
        /// </summary>
        public const string DefaultSaveValueForDirection = "MP_ACT_INVALID";

        /// <summary>
        /// Default save value for target.
        /// </summary>
        public const string DefaultSaveValueForTarget = "MP_SI_INVALID";

        /// <summary>
        /// XML Name.
        /// </summary>
        public const string PersonalizedMenuXmlName = @"PersonalizedMenuComboBoxStates.xml";

        #region XML elements

        /// <summary>
        /// Root element of the drop-down items section; these element names must match
        /// PersonalizedMenuComboBoxStates.xml exactly, since XML names are case-sensitive.
        /// </summary>
        public const string ElementDropDownBoxItems = "DROP_DOWN_BOX_ITEMS";

        /// <summary>
        /// Container that groups every DROP_DOWN_BOX_ITEMS_MAP entry.
        /// </summary>
        public const string ElementDropDownBoxItemsMaps = "DROP_DOWN_BOX_ITEMS_MAPS";

        /// <summary>
        /// One map entry, pairing a selected combo box item with the item lists and control states
        /// it allows.
        /// </summary>
        public const string ElementDropDownBoxItemsMap = "DROP_DOWN_BOX_ITEMS_MAP";

        /// <summary>
        /// Names a combo box inside a map; read with the ComboBoxName attribute.
        /// </summary>
        public const string ElementMapComboBox = "MAP_COMBOBOX";

        /// <summary>
        /// One allowed drop-down item; carries attributes such as ResourceID, SaveName and
        /// IsDefault.
        /// </summary>
        public const string ElementItem = "ITEM";

        /// <summary>
        /// Names a control inside a map, whose EnabledState attribute sets whether it is enabled.
        /// </summary>
        public const string ElementMapControl = "MAP_CONTROL";
        #endregion


        #region Xml Atrributes

        /// <summary>
        /// XML Attribute combo box name.
        /// </summary>
        public const string AttributeComboBoxName = "ComboBoxName";

        /// <summary>
        /// XML Attribute combo box item name.
        /// </summary>
        public const string AttributeSelectedComboBoxItemName = "SelectedComboBoxItemName";

        /// <summary>
        /// XML Attribute control name.
        /// </summary>
        public const string AttributeControlName = "ControlName";

        /// <summary>
        /// XML Attribute enabled state.
        /// </summary>
        public const string AttributeEnabledState = "EnabledState";

        /// <summary>
        /// XML Attribute use default values.
        /// </summary>
        public const string AttributeUseDefaultValues = "UseDefaultValues";

        /// <summary>
        /// XML Attribute resource identifier.
        /// </summary>
        public const string AttributeResourceID = "ResourceID";

        /// <summary>
        /// XML Attribute save name.
        /// </summary>
        public const string AttributeSaveName = "SaveName";

        /// <summary>
        /// XML Attribute is default.
        /// </summary>
        public const string AttributeIsDefault = "IsDefault";

        /// <summary>
        /// XML Attribute version.
        /// </summary>
        public const string AttributeVersion = "Version";

        /// <summary>
        /// XML Attribute panel variant.
        /// </summary>
        public const string AttributePanelVariant = "PanelVariant";

        /// <summary>
        /// XML element personalized menu.
        /// </summary>
        public const string ElementPersonalizedMenu = @"PERSONALIZED_MENU";

        /// <summary>
        /// XML element menu entry.
        /// </summary>
        public const string ElementMenuEntry = @"MENU_ENTRY";

        /// <summary>
        /// XML element action.
        /// </summary>
        public const string ElementAction = @"action";

        /// <summary>
        /// XML element direction.
        /// </summary>
        public const string ElementDirection = @"direction";

        /// <summary>
        /// XML element target.
        /// </summary>
        public const string ElementTarget = @"targetAddress";

        /// <summary>
        /// XML element applicability.
        /// </summary>
        public const string ElementApplicability = "Applicability";

        /// <summary>
        /// XML element operators.
        /// </summary>
        public const string ElementOperators = @"Operators";

        /// <summary>
        /// XML element operator Ids.
        /// </summary>
        public const string ElementOperatorIds = @"OperatorIds";

        /// <summary>
        /// XML element Id.
        /// </summary>
        public const string ElementId = @"Id";

        /// <summary>
        /// XML element operator permission levels.
        /// </summary>
        public const string ElementOperatorPermissionLevels = @"OperatorPermissionLevels";

        /// <summary>
        /// XML element level.
        /// </summary>
        public const string ElementLevel = @"Level";

        /// <summary>
        /// Maximum allowed personalized menu entries.
        /// </summary>
        public const int MaxPersonalizedMenuEntries = 8;

        /// <summary>
        /// Maximum height of personalized menu panel.
        /// </summary>
        public const int MaxPersonalizedMenuPanelHeight = 538;

        /// <summary>
        /// Minimum height of personalized menu panel.
        /// </summary>
        public const int MinPersonalizedMenuPanelHeight = 35;

        /// <summary>
        /// Character to seperate target and address.
        /// </summary>
        public const char TargetAndAddressDelimiter = '.';
        #endregion

        /// <summary>
        /// Gets the personalized menu non visible nodes.
        /// </summary>
        /// <value>
        /// The personalized menu nodes.
        /// </value>
        public static ReadOnlyCollection<string> PersonalizedMenuNonVisibleNodes
        {
            // Callers get a read-only wrapper over the shared list, so they cannot add or remove
            // names in the static list.
            get
            {
                // AsReadOnly wraps the list rather than copying it, so this stays cheap on
                // repeated calls.
                return m_oPersonalizedMenuNonVisibleNodes.AsReadOnly();
            }
        }

        /// <summary>
        /// Gets the personalized menu nodes.
        /// </summary>
        /// <value>
        /// The personalized menu nodes.
        /// </value>
        public static ReadOnlyCollection<string> PersonalizedMenuNodes
        {
            // Holds the non-visible node names plus USER, so any name in the non-visible list is
            // also in this one.
            get
            {
                // Same read-only wrapping as the non-visible list above.
                return m_oPersonalizedMenuNodes.AsReadOnly();
            }
        }

        /// <summary>
        /// The non visible nodes in xml parsing.
        /// </summary>
        private static readonly List<string> m_oPersonalizedMenuNonVisibleNodes = new List<string>()
        {
            @"PERSONALIZED_MENU",
            @"MENU_ENTRY"
        };

        /// <summary>
        /// The visible nodes in xml parsing.
        /// </summary>
        private static readonly List<string> m_oPersonalizedMenuNodes = new List<string>(m_oPersonalizedMenuNonVisibleNodes)
        {
             @"USER"
        };

        #endregion Static Variables
    }
}
