/*
 * Loads the default right-management layout from the environment's default database XML file, and
 * uses it to rebuild, compare and search configuration node trees. GetDefaultRightManagement finds
 * the file through the node-control object, parses it with LoadXmlFile and groups the right
 * elements by level. ResetTo clears a right-management node and recreates its children through
 * PopulateLevels and PopulateRights. IsDefault reloads the default and checks the node with the
 * private FindRightNode matcher. A missing file name, missing save names or missing right elements
 * make the loader log an error and return null.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Operator;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Log;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain
{
    [RegisterAs(typeof(IRightManagementService))]
    public class RightManagementService : IRightManagementService
    {
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly ILogger _logger;

        public RightManagementService(IEnvironmentProvider environmentProvider, ILogger logger)
        {
            _environmentProvider = environmentProvider;
            _logger = logger;
        }

        /// <summary>
        /// Takes the default file name, then the XML element names (save names) of the
        /// RightManagement and Right nodes from the environment's default node table, and builds
        /// the result from the matching elements.
        /// </summary>
        public RightManagement GetDefaultRightManagement()
        {
            var environment = _environmentProvider.GetCurrentEnvironment();
            // If the node-control object is absent or gives no file name, defaultFile ends up
            // empty and the method stops at the next check.
            var defaultFile = (environment.GetObject(CEnvironmentClassKeys.NodeControl) as CGenericNodeControl)
                ?.GetDefFile(string.Empty) ?? string.Empty;
            if (string.IsNullOrWhiteSpace(defaultFile))
            {
                _logger.Error("Unable to load default database contents");
                return null;
            }

            var xmlDoc = LoadXmlFile(environment, defaultFile);
            var rightManagementSaveName = environment
                .m_oDefaultNodesTable[DeviceNodeName.RightManagement.ToString()].m_sDefaultSaveName;
            var rightSaveName = environment.m_oDefaultNodesTable[DeviceNodeName.Right.ToString()].m_sDefaultSaveName;
            if (string.IsNullOrWhiteSpace(rightManagementSaveName) || string.IsNullOrWhiteSpace(rightSaveName))
            {
                _logger.Error("Unable to get RIGHT_MANAGEMENT related node save names from environment");
                return null;
            }

            var rightManagementXmlNode = xmlDoc.SelectSingleNode("//" + rightManagementSaveName);
            var rightXmlNodes = rightManagementXmlNode?.SelectNodes("*/" + rightSaveName);
            if (rightManagementXmlNode == null || rightXmlNodes == null || rightXmlNodes.Count < 1)
            {
                _logger.Error("Unable to load RIGHT_MANAGEMENT from default database contents");
                return null;
            }

            // Rights are grouped by the Id text of their parent, in order of first appearance, and
            // a parent without an Id becomes level 0. For example, rights under parents with Ids
            // 1, 1 and 2 give Level 1 with two rights and Level 2 with one. On and Off are true
            // only for the exact text ST_YES, so a missing element reads as false. A missing Type,
            // Action or Target element leaves that member null.
            return new RightManagement {
                Levels = rightXmlNodes.OfType<XmlNode>()
                    .GroupBy(a => Convert.ToInt32(a.ParentNode?.SelectSingleNode(DevicePropertyName.Id)?.InnerText))
                    .Select(a => new RightManagementLevel {
                        Level = a.Key, Rights = a.Select(__ => new Right {
                            Type = __.SelectSingleNode(DevicePropertyName.Type)?.InnerText.ToRightType(),
                            Action = __.SelectSingleNode(DevicePropertyName.Action)?.InnerText.ToRightAction(),
                            Target = __.SelectSingleNode(DevicePropertyName.Target)?.InnerText.ToRightTarget(),
                            On = __.SelectSingleNode(DevicePropertyName.On)?.InnerText == "ST_YES",
                            Off = __.SelectSingleNode(DevicePropertyName.Off)?.InnerText == "ST_YES"
                        }).ToArray()
                    }).ToArray()
            };
        }

        /// <summary>
        /// Returns the node unchanged unless it is a right-management device and rightManagement is
        /// given. Otherwise it removes every descendant and recreates the Level and Right children
        /// from rightManagement.
        /// </summary>
        public IConfigurationNode ResetTo(IConfigurationNode rightManagementNode, RightManagement rightManagement)
        {
            if (!(rightManagementNode?.IsDevice(DeviceNodeName.RightManagement) ?? false) || rightManagement == null)
                return rightManagementNode;

            // delete all children of the right management node
            rightManagementNode.LoadTreeBranch();
            foreach (var child in rightManagementNode.Descendants())
                child.DeleteShallow();

            // apply the right management settings
            var environment = _environmentProvider.GetCurrentEnvironment();
            var nodeAddition = environment.GetObject(CEnvironmentClassKeys.AdditionObject) as CAddition;
            PopulateLevels(rightManagementNode, rightManagement, nodeAddition, environment.NodeCreator);

            return rightManagementNode;
        }

        /// <summary>
        /// Reloads the default on each call and returns false when the node is not a
        /// right-management device or no default loads. For each default level it takes the first
        /// Level child with the same Id, and a missing level counts as having no rights. Levels
        /// that are in the node but not in the default are not examined.
        /// </summary>
        public bool IsDefault(IConfigurationNode rightManagementNode)
        {
            if (!(rightManagementNode?.IsDevice(DeviceNodeName.RightManagement) ?? false))
                return false;

            // get the default
            var rightManagementDefault = GetDefaultRightManagement();
            if (rightManagementDefault == null)
                return false;

            // check against default
            foreach (var level in rightManagementDefault.Levels)
            {
                var levelNode = rightManagementNode.FirstChild(a
                    => a.IsDevice(DeviceNodeName.Level) &&
                       a.GetPropertyValueAsInteger(DevicePropertyName.Id) == level.Level);
                var rightNodes = levelNode?.Children(a => a.IsDevice(DeviceNodeName.Right)) ??
                                 Array.Empty<IConfigurationNode>();

                // check for differences in the count of rights
                if (level.Rights.Length != rightNodes.Length)
                    return false;

                // check all default rights exists in the node
                if (level.Rights.Any(a => FindRightNode(a, rightNodes) == null))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Searches Right nodes at any depth under the node, not within one level, and returns the
        /// first match. It returns null for a null right or a node that is not a right-management
        /// device.
        /// </summary>
        public IConfigurationNode FindRightNode(Right right, IConfigurationNode rightManagementNode)
        {
            if (!(rightManagementNode?.IsDevice(DeviceNodeName.RightManagement) ?? false) || right == null)
                return null;

            var rightNodes = rightManagementNode.DescendantsOf(DeviceNodeName.Right).ToArray();
            return FindRightNode(right, rightNodes);
        }

        #region Module functions

        /// <summary>
        /// A node matches when its Action, Target and Type parse to the right's values and its On
        /// and Off equal StandardType values built from the right's booleans. Nodes are tried in
        /// array order.
        /// </summary>
        private IConfigurationNode FindRightNode(Right right, IConfigurationNode[] rightNodes) => rightNodes
            .FirstOrDefault(a => a.GetPropertyRaw(DevicePropertyName.Action).ToRightAction() == right.Action &&
                                 a.GetPropertyRaw(DevicePropertyName.Target).ToRightTarget() == right.Target &&
                                 a.GetPropertyRaw(DevicePropertyName.Type).ToRightType() == right.Type &&
                                 a.GetPropertyRaw(DevicePropertyName.On) == new StandardType(right.On) &&
                                 a.GetPropertyRaw(DevicePropertyName.Off) == new StandardType(right.Off));

        /// <summary>
        /// Each Level node gets its Id and is added under the right-management node before
        /// PopulateRights adds its Right nodes, so levels and rights keep the order of the input
        /// arrays.
        /// </summary>
        private static void PopulateLevels(IConfigurationNode rightManagementNode,
            RightManagement rightManagementDefault, CAddition nodeAddition, CNodeCreator nodeCreator)
        {
            foreach (var level in rightManagementDefault.Levels)
            {
                var levelNode = nodeCreator.CreateNode(DeviceNodeName.Level);
                levelNode.SetPropertyValue(DevicePropertyName.Id, level.Level.ToString());
                nodeAddition.AddNodes(rightManagementNode, rightManagementNode.LinkedTreeNode, levelNode, int.MaxValue);
                PopulateRights(levelNode, level, nodeAddition, nodeCreator);
            }
        }

        private static void PopulateRights(IConfigurationNode levelNode, RightManagementLevel levelDefault,
            CAddition nodeAddition, CNodeCreator nodeCreator)
        {
            foreach (var right in levelDefault.Rights)
            {
                var rightNode = nodeCreator.CreateNode(DeviceNodeName.Right);
                rightNode.SetPropertyValue(DevicePropertyName.Action, right.Action.ToString());
                rightNode.SetPropertyValue(DevicePropertyName.Target, right.Target.ToString());
                rightNode.SetPropertyValue(DevicePropertyName.Type, right.Type.ToString());
                // Writes ST_YES or ST_NO, matching the text GetDefaultRightManagement treats as
                // true.
                rightNode.SetPropertyValue(DevicePropertyName.On, right.On ? "ST_YES" : "ST_NO");
                rightNode.SetPropertyValue(DevicePropertyName.Off, right.Off ? "ST_YES" : "ST_NO");
                nodeAddition.AddNodes(levelNode, levelNode.LinkedTreeNode, rightNode, int.MaxValue);
            }
        }

        /// <summary>
        /// Reads the whole file from the environment's database directory into memory and parses
        /// it. File and XML errors are caught neither here nor in GetDefaultRightManagement.
        /// </summary>
        private static XmlDocument LoadXmlFile(IEnvironment environment, string defaultFile)
        {
            var xmlDoc = new XmlDocument();
            using (var stream = new MemoryStream(File.ReadAllBytes(Path.Combine(environment.m_sDatabaseDirectory, defaultFile))))
                xmlDoc.Load(stream);
            return xmlDoc;
        }

        #endregion
    }
}
