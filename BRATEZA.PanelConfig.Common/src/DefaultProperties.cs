/*
 * Gathers property-name and keyword strings as static getters, each returning one fixed literal,
 * with nothing stored, computed or ordered. Getters with the "pp" prefix mostly return their name
 * without it, such as ppIcoName giving "IcoName". A few differ in casing or form, so the getter,
 * not its name, is the source of the text. Enable and Visible repeat values from
 * CXMLReadWriteKeys, and All differs only in case from DefaultPropertyValues.All.
 */
using System;

namespace BRATEZA.PanelConfig.Common
{
    public class DefaultProperties
    {
        /// <summary>
        /// HideChildrenFromValidation shares this value's "Hide" start and "FromValidation" end, so
        /// a Contains or EndsWith test on "FromValidation" matches both.
        /// </summary>
        public static string HideFromValidation
        {
            get { return "HideFromValidation"; }
        }

        public static string HideChildrenFromValidation
        {
            get { return "HideChildrenFromValidation"; }
        }

        public static string VisibleControl
        {
            get { return "VisibleControl"; }
        }

        public static string UserAdd
        {
            get { return "UserAdd"; }
        }

        #region IllegalCombinationConstants

        /// <summary>
        /// "EQ" is the last two characters of "NEQ", so an EndsWith or Contains check for
        /// EqualKeyword also matches NotEqualKeyword; only an exact comparison tells them apart.
        /// </summary>
        public static string EqualKeyword
        {
            get { return "EQ"; }
        }

        public static string NotEqualKeyword
        {
            get { return "NEQ"; }
        }

        #endregion IllegalCombinationConstants

        public static string ppIcoName
        {
            get
            {
                return "IcoName";
            }
        }

        public static string ppType
        {
            get
            {
                return "Type";
            }
        }

        public static string ppDeletable
        {
            get
            {
                return "Deletable";
            }
        }

        public static string ppAlsoUseList
        {
            get
            {
                return "AlsoUseList";
            }
        }

        /// <summary>
        /// This value is upper-case, unlike the mixed-case property names around it.
        /// </summary>
        public static string ParentKeyWord
        {
            get { return "PARENT"; }
        }

        public static string ppMax
        {
            get { return "Max"; }
        }

        /// <summary>
        /// "Default" is a prefix of ppDefaultControl's "DefaultControl", so a StartsWith check must
        /// test the longer value first.
        /// </summary>
        public static string ppDefault
        {
            get { return "Default"; }
        }

        public static string ppDefaultControl
        {
            get { return "DefaultControl"; }
        }

        public static string ppSubNodesPossible
        {
            get
            {
                return "SubNodesPossible";
            }
        }

        public static string ppMaintainPosition
        {
            get
            {
                return "MaintainPosition";
            }
        }

        public static string ppNoOfTimes
        {
            get
            {
                return "NoOfTimes";
            }
        }

        /// <summary>
        /// "CheckDateUpdate" keeps the casing of its name, whereas spCheckDate returns "Checkdate"
        /// with a lower-case d, so the two differ beyond the suffix.
        /// </summary>
        public static string ppCheckDateUpdate
        {
            get { return "CheckDateUpdate"; }
        }

        public static string ppCompute
        {
            get
            {
                return "Compute";
            }
        }

        public static string ppDisplayName
        {
            get
            {
                return "DisplayName";
            }
        }

        public static string ppToolTip
        {
            get
            {
                return "ToolTip";
            }
        }

        public static string ppSaveName
        {
            get
            {
                return "SaveName";
            }
        }

        public static string ppOnAddition
        {
            get
            {
                return "OnAddition";
            }
        }

        public static string ppOnDeletion
        {
            get
            {
                return "OnDeletion";
            }
        }

        public static string ppOnUpdation
        {
            get
            {
                return "OnUpdation";
            }
        }

        public static string ppOnLoad
        {
            get { return "OnLoad"; }
        }

        /// <summary>
        /// Unlike most pp getters, the value here is not the name minus "pp": ppAutoIncr gives
        /// "Auto_INCR" and ppAutoFill gives "Auto_FILL", each with an underscore and an upper-case
        /// tail.
        /// </summary>
        public static string ppAutoIncr
        {
            get
            {
                return "Auto_INCR";
            }
        }

        public static string ppAutoFill
        {
            get
            {
                return "Auto_FILL";
            }
        }

        /// <summary>
        /// "DialogFile" is contained in "AdvDialogFiles" but is not a prefix of it, so only a
        /// Contains test would confuse the two.
        /// </summary>
        public static string ppDialogFile
        {
            get
            {
                return "DialogFile";
            }
        }

        public static string ppAdvDialogFiles
        {
            get
            {
                return "AdvDialogFiles";
            }
        }

        public static string ppVerify
        {
            get
            {
                return "Verify";
            }
        }

        public static string ppAlsoRefer
        {
            get
            {
                return "AlsoRefer";
            }
        }

        /// <summary>
        /// "AddSubNodes" is the tail of "ConditionalAddSubNodes", so an EndsWith or Contains test
        /// on it matches both.
        /// </summary>
        public static string ppAddSubNodes
        {
            get
            {
                return "AddSubNodes";
            }
        }

        public static string ppConditionalAddSubNodes
        {
            get
            {
                return "ConditionalAddSubNodes";
            }
        }

        public static string ppOverwrite
        {
            get
            {
                return "Overwrite";
            }
        }

        public static string ppDialogCaption
        {
            get
            {
                return "DialogCaption";
            }
        }

        public static string ppHelpIndex
        {
            get
            {
                return "HelpIndex";
            }
        }

        public static string ppDialogBinding
        {
            get
            {
                return "DialogBinding";
            }
        }

        public static string AllowCharacters
        {
            get
            {
                return "AllowChar";
            }
        }

        /// <summary>
        /// Enable and Visible return the same text as CXMLReadWriteKeys.Enable and
        /// CXMLReadWriteKeys.Visible, so the values from either class compare equal.
        /// </summary>
        public static string Enable
        {
            get { return "Enable"; }
        }

        public static string Visible
        {
            get { return "Visible"; }
        }

        public static string NodeName
        {
            get { return "NodeName"; }
        }

        public static string spCheckDate
        {
            get { return "Checkdate"; }
        }

        public static string FillUpWithFirstAvailable
        {
            get { return "FillUpWithFirstAvailable"; }
        }

        public static string NTM
        {
            get { return "NTM"; }
        }

        public static string NN
        {
            get { return "NN"; }
        }

        /// <summary>
        /// The two OnMove_ values share the "OnMove_" start and differ only after it,
        /// "AllowExecution" versus "BlockExecution".
        /// </summary>
        public static string ppOnMove_AllowExecution
        {
            get { return "OnMove_AllowExecution"; }
        }

        public static string ppOnMove_BlockExecution
        {
            get { return "OnMove_BlockExecution"; }
        }

        public static string ppOnCopy_Set
        {
            get { return "OnCopy_Set"; }
        }

        public static string ppCutCopyType
        {
            get { return "CutCopyType"; }
        }

        /// <summary>
        /// "AutoSortOn" is not a prefix of "AutoSortCriteria"; the two share only "AutoSort".
        /// </summary>
        public static string ppAutoSortOn
        {
            get { return "AutoSortOn"; }
        }

        public static string ppAutoSortCriteria
        {
            get { return "AutoSortCriteria"; }
        }

        public static string ppOnDoubleClick
        {
            get { return "OnDoubleClick"; }
        }

        /// <summary>
        /// "ConnectedWith" is a prefix of "ConnectedWithControl", so a StartsWith check must try
        /// the longer value first.
        /// </summary>
        public static string ppConnectedWith
        {
            get { return "ConnectedWith"; }
        }

        public static string ppConnectedWithControl
        {
            get { return "ConnectedWithControl"; }
        }

        public static string ReadOnly
        {
            get { return "ReadOnly"; }
        }

        /// <summary>
        /// "Scope" is a prefix of "ScopeOfUniqueness" and the tail of "VerifyScope".
        /// </summary>
        public static string Scope
        {
            get { return "Scope"; }
        }

        /// <summary>
        /// "SearchFor" and "SearchQualifier" share only "Search".
        /// </summary>
        public static string SearchFor
        {
            get { return "SearchFor"; }
        }

        /// <summary>
        /// Returns "All" with a capital A; DefaultPropertyValues.All returns "all", so an ordinal
        /// comparison between them fails.
        /// </summary>
        public static string All
        {
            get
            {
                return "All";
            }
        }

        /// <summary>
        /// A single asterisk, the only value in this class without a letter.
        /// </summary>
        public static string AllWildCard
        {
            get { return "*"; }
        }

        public static string SearchQualifier
        {
            get { return "SearchQualifier"; }
        }

        public static string PropertyNames
        {
            get { return "PropertyNames"; }
        }

        /// <summary>
        /// "EqualTo" is distinct from EqualKeyword's "EQ": ordinal comparison is case-sensitive, so
        /// "EQ" is not a prefix of "EqualTo" because their second letters differ in case.
        /// </summary>
        public static string EqualTo
        {
            get
            {
                return "EqualTo";
            }
        }

        public static string StartKeyword
        {
            get
            {
                return "Start";
            }
        }

        public static string EndKeyword
        {
            get
            {
                return "End";
            }
        }

        public static string UniqueForKeyword
        {
            get
            {
                return "UniqueFor";
            }
        }

        public static string ScopeOfUniquenessKeyword
        {
            get
            {
                return "ScopeOfUniqueness";
            }
        }

        public static string LeaveOutKeyword
        {
            get
            {
                return "LeaveOut";
            }
        }

        /// <summary>
        /// "VerifyBelow", "VerifyType" and "VerifyScope" all start with ppVerify's value "Verify",
        /// so a StartsWith test on "Verify" matches all four.
        /// </summary>
        public static string VerifyBelow
        {
            get
            {
                return "VerifyBelow";
            }
        }

        public static string VerifyType
        {
            get { return "VerifyType"; }
        }

        public static string VerifyScope
        {
            get { return "VerifyScope"; }
        }


        /// <summary>
        /// "Property" is a prefix of the value "PropertyNames", so the longer one must be checked
        /// first in a StartsWith test.
        /// </summary>
        public static string Property
        {
            get { return "Property"; }
        }

        /// <summary>
        /// This is the longest value here, returned exactly as the getter name, underscore
        /// included.
        /// </summary>
        public static string ErrorIfValueIsEqualTo_CurrentNodes
        {
            get { return "ErrorIfValueIsEqualTo_CurrentNodes"; }
        }

        public static string CombinationPropertyName
        {
            get { return "CombinationPropertyName"; }
        }

        /// <summary>
        /// MaxModulesWithRedundency and RedundencyCondition return text spelled exactly as their
        /// getter names, so a lookup must use that same spelling.
        /// </summary>
        public static string MaxModulesWithRedundency
        {
            get { return "MaxModulesWithRedundency"; }
        }

        public static string RedundencyCondition
        {
            get { return "RedundencyCondition"; }
        }

        public static string DocumentFile
        {
            get { return "DocumentFile"; }
        }

    }
}
