using System;
using System.Collections.Generic;
using System.Linq;

namespace BRATEZA.PanelConfig.Common
{
    /// <summary>
    /// A helper class to provide element type related information and validations
    /// </summary>
    public static class CElementRelatedHelper
    {
        /// <summary>
        /// Exposes the shared static list itself, so any change made through this reference affects
        /// every caller.
        /// </summary>
        public static IList<EvacuationSupportedNode> ElementsSupportingEvacuationType
        {
            get
            {
                return s_ElementsSupportingEvacuationType;
            }
        }

        /// <summary>
        /// IsAlarmType matches against these usage-type save values with an exact, case-sensitive
        /// comparison.
        /// </summary>
        private static List<string> m_sAlarmUsageTypeList = new List<string>() { "MP_UT_FIRE", "MP_UT_FIRE_INT", "MP_UT_SMOKE", "MP_UT_HEAT", "MP_UT_MULTI_CRITERION" };

        /// <summary>
        /// Represents a invalid account version.
        /// </summary>
        public const int InvalidAccountVersion = -1;

        /// <summary>
        /// Elements that are allowed to have NM evacuation type selection in DDP3
        /// </summary>
        private static IList<EvacuationSupportedNode>
            s_ElementsSupportingEvacuationType = new List<EvacuationSupportedNode>
            {
                new EvacuationSupportedNode("DM210", null,  81),
                new EvacuationSupportedNode("LSNI_IN8R1", new[] { new EvacuationSupportedSubNodes("LSNI_IN8R1_PORT") },  81),
                new EvacuationSupportedNode("LSNI_RLE", new[] { new EvacuationSupportedSubNodes("INPUT_RELAY") },  81),
                new EvacuationSupportedNode("LSNI_CONV4", new[] { new EvacuationSupportedSubNodes("GLTZONE_LSNI_CONV4") }, 90)
            };

        /// <summary>
        /// Is the usage type an alarm type
        /// </summary>
        /// <param name="usageTypeSavePropertyValue">the save value for the property usage type</param>
        public static bool IsAlarmType(string usageTypeSavePropertyValue)
        {
            // A null or unknown value returns false.
            return m_sAlarmUsageTypeList.Contains(usageTypeSavePropertyValue);
        }

        /// <summary>
        /// Is the element supports evacuation as per DDP3
        /// </summary>
        /// <param name="selectedNode">selected node</param>
        /// <param name="panelIdentifier">selected account version</param>
        public static bool IsEvacuationSupportedElement(IConfigurationNode selectedNode, int panelIdentifier)
        {
            // A null node is never evacuation-capable.
            if (selectedNode == null)
            {
                return false;
            }

            var aSelectedNodeName = selectedNode.GetNodeName();
            // Without a default node there is no parent LSN element, and the method then returns
            // false even for a directly listed element name.
            var aLsnElement = (selectedNode.m_oDefaultNode != null) ? CExtendedHelperClass.GetParentLSNElement(selectedNode) : null;
            // A node matches either directly by its own name, or as a listed sub node whose parent
            // LSN element is the matching sensor. A sub-node threshold of -1 means it inherits the
            // parent's version; for example, INPUT_RELAY under LSNI_RLE needs at least 81.
            return aLsnElement != null && s_ElementsSupportingEvacuationType.Any(evacuationNode => (evacuationNode.SensorElementName == aSelectedNodeName && panelIdentifier >= evacuationNode.SupportAccountPanelIdentifier)
                                    || (evacuationNode.EvacuationSupportedSubNodes != null && evacuationNode.EvacuationSupportedSubNodes.Any(evacuationSubNode =>
                                                                evacuationSubNode.ElementName == aSelectedNodeName
                                                                && evacuationNode.SensorElementName == aLsnElement.GetNodeName()
                                                                && panelIdentifier >= (evacuationSubNode.SupportedPanelIdentifier > -1 ? evacuationSubNode.SupportedPanelIdentifier : evacuationNode.SupportAccountPanelIdentifier))));
        }

        /// <summary>
        /// This function will be used to get the save value of the property
        /// that is currently set in the configuration.
        /// </summary>
        /// <param name="propSaveName">Save name as in DLL.</param>
        /// <returns>Returns the save value.</returns>
        public static string GetSaveValue(this IConfigurationNode currentNode, string propSaveName)
        {
            // Assumes m_oDefaultNode is not null; a null value would throw on the next statement.
            string sTempText = currentNode.GetPropertyValue(propSaveName);
            CPropertyModifiers oTempPropertyModifier =
                currentNode.m_oDefaultNode.GetDefaultPropertyModifier(propSaveName);

            // Only enum-typed properties are translated; any other property returns the raw stored
            // value unchanged.
            if (oTempPropertyModifier != null && oTempPropertyModifier.EnumSpecified)
            {
                CEnumsTranslater oTempTranslator = new CEnumsTranslater(currentNode.m_oDefaultNode.m_oEnv);
                sTempText = oTempTranslator.TranslateEnums(sTempText, oTempPropertyModifier.Enum, false);
            }

            return sTempText;
        }
    }

    /// <summary>
    /// Evacuation supported element and its allowed account version
    /// </summary>
    public class EvacuationSupportedNode
    {
        /// <summary>
        /// Stays null when the constructor receives null, and IsEvacuationSupportedElement checks
        /// for that case.
        /// </summary>
        private List<EvacuationSupportedSubNodes> m_EvacuationSupportedSubNodes;

        public EvacuationSupportedNode(string sensorElementName, IReadOnlyList<EvacuationSupportedSubNodes> evacuationSupportedSubNodes, int supportedAccountPanelIdentifier)
        {
            SensorElementName = sensorElementName;
            // The list is copied, so later changes to the caller's collection do not affect this
            // entry.
            m_EvacuationSupportedSubNodes = evacuationSupportedSubNodes != null ? evacuationSupportedSubNodes.ToList() : null;
            SupportAccountPanelIdentifier = supportedAccountPanelIdentifier;
        }
        
        public string SensorElementName { get; private set; }

        public IReadOnlyList<EvacuationSupportedSubNodes> EvacuationSupportedSubNodes
        {
            get
            {
                return m_EvacuationSupportedSubNodes;
            }
        }

        public int SupportAccountPanelIdentifier { get; private set; }
    }

    /// <summary>
    /// Evacuation sub node for elements that support evacuation
    /// </summary>
    public class EvacuationSupportedSubNodes
    {
        /// <summary>
        /// A threshold of -1 means the sub node uses its parent's SupportAccountPanelIdentifier.
        /// </summary>
        public EvacuationSupportedSubNodes(string elementName) : this(elementName, -1)
        {

        }

        public EvacuationSupportedSubNodes(string elementName, int supportedPanelIdentifier)
        {
            ElementName = elementName;
            SupportedPanelIdentifier = supportedPanelIdentifier;
        }

        public string ElementName { get; private set; }

        /// <summary>
        /// Any value of -1 or below falls back to the parent's account version.
        /// </summary>
        public int SupportedPanelIdentifier { get; private set; }
    }
}
