/*
 * Checks and enforces an administration bypass-right layout on the access levels of a panel whose
 * Country is Austria. CanTest accepts only such panels. IsCompliant and UpdateConfiguration throw
 * ComplianceException for any other node, so callers test first. IsCompliant looks for a match-all
 * right on level Id 2 and a city-tie right on level Id 3. UpdateConfiguration walks every OPM_SI
 * target across levels 1 to 3, deleting wrong rights and creating missing ones through the
 * environment's node creator and the CAddition object.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Localization;
using BRATEZA.PanelConfig.MagicPanelConstants;
using System;

namespace BRATEZA.PanelConfig.Common.Domain.Compliant
{
    using Ixdalin.BT.RPS.Domain.Schema;
    using Ixdalin.ST.RPS.CrossCutting.DI;
    using BRATEZA.PanelConfig.Common.Domain.Dependency;
    using BRATEZA.PanelConfig.Common.Extension;
    using System.Windows.Forms;

    /// <summary>
    /// Registered both as ICompliant and as its own type.
    /// </summary>
    [RegisterAs(typeof(ICompliant), AsSelf = true)]
    internal class AustriaCertificationCompliant : ICompliant
    {
        private readonly IEnvironmentProvider _environmentProvider;

        public string Note => Localization.Message.ConfigurationWithCountrySetToAustriaMustToComplyToTRVB114Ssection12_2_1_5;

        public AustriaCertificationCompliant(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
        }

        /// <summary>
        /// Only panel nodes are testable, and only when their raw Country property equals the
        /// Austria code. Every other node returns false.
        /// </summary>
        public bool CanTest(IConfigurationNode node)
        {
            if (node.IsDevice(DeviceNodeName.Panel))
            {
                return CountryCode.Austria.Equals(node.GetPropertyRaw(Data.DevicePropertyName.Country));
            }

            return false;
        }

        /// <summary>
        /// Always reports the rule as fixable. UpdateConfiguration still throws for nodes that
        /// CanTest rejects.
        /// </summary>
        public bool CanUpdate(IConfigurationNode node)
        {
            return true;
        }

        public bool IsCompliant(IConfigurationNode node)
        {
            if (!CanTest(node))
            {
                throw new ComplianceException($"Can not test compliance for {node?.GetDeviceName()}");
            }

            // The container of the level nodes is the parent of the first Level descendant. The
            // null-conditional chain below makes IsCompliant return false when that container is
            // null.
            var deviceLevel = node.FirstDescendantOf(DeviceNodeName.Level).Parent();

            // Only the first child with Id 2 is searched. Its right must carry the admin bypass
            // action and type, target match-all, and ST_YES for both On and Off.
            var order1Node = deviceLevel?.FirstChild(a => a.GetPropertyValueAsInteger(Data.DevicePropertyName.Id) == 2)
                ?.FirstChild(a => a.GetPropertyRaw(Data.DevicePropertyName.Action) == "OPM_ACT_BYPASS"
                                  && a.GetPropertyRaw(Data.DevicePropertyName.Type) == "OPM_CDT_ADMIN"
                                  && a.GetPropertyRaw(Data.DevicePropertyName.Target) == "OPM_SI_MATCHALL"
                                  && a.GetPropertyRaw(Data.DevicePropertyName.On) == "ST_YES"
                                  && a.GetPropertyRaw(Data.DevicePropertyName.Off) == "ST_YES");
            if (order1Node == null)
            {
                return false;
            }

            // Level 3 must hold a city-tie right with On ST_YES but Off ST_NO. A level-3 right
            // with Off ST_YES does not count.
            var order2Node = deviceLevel?.FirstChild(a => a.GetPropertyValueAsInteger(Data.DevicePropertyName.Id) == 3)
                ?.FirstChild(a => a.GetPropertyRaw(Data.DevicePropertyName.Action) == "OPM_ACT_BYPASS"
                                  && a.GetPropertyRaw(Data.DevicePropertyName.Type) == "OPM_CDT_ADMIN"
                                  && a.GetPropertyRaw(Data.DevicePropertyName.Target) == "OPM_SI_CITYTIE"
                                  && a.GetPropertyRaw(Data.DevicePropertyName.On) == "ST_YES"
                                  && a.GetPropertyRaw(Data.DevicePropertyName.Off) == "ST_NO");

            // Compliance needs both rights. Rights for other targets and the contents of level 1
            // do not affect the result.
            return order2Node != null;
        }

        public bool UpdateConfiguration(IConfigurationNode node)
        {
            if (!CanTest(node))
            {
                throw new ComplianceException($"Can not update configuration for {node?.GetDeviceName()}");
            }

            // The Addition object is fetched before anything is touched, so a missing one throws
            // while the tree is still unchanged.
            var addition = _environmentProvider.GetCurrentEnvironment().GetObject(CEnvironmentClassKeys.AdditionObject) as CAddition 
                           ?? throw new InvalidOperationException("Addition was not available in Environment");

            // Collects whether any right was deleted or created, and is returned so the caller can
            // tell a no-op from a change.
            var isUpdated = false;
            var country = node.GetPropertyRaw(Data.DevicePropertyName.Country);
            var deviceLevel = node.FirstDescendantOf(DeviceNodeName.Level).Parent();
            // Levels are picked by their Id property, 1, 2 and 3, taking the first child with each
            // Id.
            var order1Node = deviceLevel.FirstChild(a => a.GetPropertyValueAsInteger(Data.DevicePropertyName.Id) == 1);
            var order2Node = deviceLevel.FirstChild(a => a.GetPropertyValueAsInteger(Data.DevicePropertyName.Id) == 2);
            var order3Node = deviceLevel.FirstChild(a => a.GetPropertyValueAsInteger(Data.DevicePropertyName.Id) == 3);

            if (CountryCode.Austria.Equals(country))
            {
                // Each iteration handles one OPM_SI target on all three levels, so the finished
                // layout is built up target by target.
                foreach (var target in COtherEnums.OPM_SI)
                {
                    // Level 1 loses its admin bypass right for every target.
                    var order1BypassRight = FindAdministrationBypassRight(order1Node, target);
                    if (order1BypassRight != null)
                    {
                        order1BypassRight.Delete();
                        isUpdated = true;
                    }

                    var order2BypassRight = FindAdministrationBypassRight(order2Node, target);
                    // Level 2 keeps or gets only the match all right; an existing match all right
                    // whose on/off values differ from the required ones is replaced.
                    if (target == "OPM_SI_MATCHALL")
                    {
                        // Example: an existing match-all right with On ST_YES and Off ST_NO fails
                        // this test, so it is deleted and then recreated below with Off ST_YES.
                        if (order2BypassRight != null && (order2BypassRight.GetPropertyRaw(Data.DevicePropertyName.On) != "ST_YES" || order2BypassRight.GetPropertyRaw(Data.DevicePropertyName.Off) != "ST_YES"))
                        {
                            order2BypassRight.Delete();
                            order2BypassRight = null;
                        }

                        if (order2BypassRight == null)
                        {
                            // The new right carries exactly the five property values that
                            // IsCompliant looks for on level 2.
                            var newOrder2BypassRight = _environmentProvider.GetCurrentEnvironment().NodeCreator.CreateNode(DeviceNodeName.Right, new[]
                            {
                                 (Data.DevicePropertyName.Action, "OPM_ACT_BYPASS"),
                                 (Data.DevicePropertyName.Type, "OPM_CDT_ADMIN"),
                                 (Data.DevicePropertyName.Target, target),
                                 (Data.DevicePropertyName.On, "ST_YES"),
                                 (Data.DevicePropertyName.Off, "ST_YES")
                            });

                            // Attaches the new right under the level-2 node, using that node's
                            // linked tree node.
                            addition.AddNodes(order2Node, order2Node.LinkedTreeNode, newOrder2BypassRight, -1, DragDropEffects.None, false, false);
                            isUpdated = true;
                        }
                    }
                    else
                    {
                        // For every target other than match-all, the level-2 right is deleted. The
                        // |= keeps a true set by an earlier step.
                        order2BypassRight?.Delete();
                        isUpdated |= order2BypassRight != null;
                    }

                    var order3BypassRight = FindAdministrationBypassRight(order3Node, target);
                    // Level 3 mirrors level 2, but with the city-tie target and Off ST_NO. Every
                    // other target is deleted from level 3.
                    if (target == "OPM_SI_CITYTIE")
                    {
                        if (order3BypassRight != null && (order3BypassRight.GetPropertyRaw(Data.DevicePropertyName.On) != "ST_YES" || order3BypassRight.GetPropertyRaw(Data.DevicePropertyName.Off) != "ST_NO"))
                        {
                            order3BypassRight.Delete();
                            order3BypassRight = null;
                        }

                        if (order3BypassRight == null)
                        {
                            var newOrder3BypassRight = _environmentProvider.GetCurrentEnvironment().NodeCreator.CreateNode(DeviceNodeName.Right, new[]
                            {
                                 (Data.DevicePropertyName.Action, "OPM_ACT_BYPASS"),
                                 (Data.DevicePropertyName.Type, "OPM_CDT_ADMIN"),
                                 (Data.DevicePropertyName.Target, target),
                                 (Data.DevicePropertyName.On, "ST_YES"),
                                 (Data.DevicePropertyName.Off, "ST_NO")
                            });

                            addition.AddNodes(order3Node, order3Node.LinkedTreeNode, newOrder3BypassRight, -1, DragDropEffects.None, false, false);
                            isUpdated = true;
                        }
                    }
                    else
                    {
                        order3BypassRight?.Delete();
                        isUpdated |= order3BypassRight != null;
                    }
                }
            }
            else
            {
                // In this branch level 2 gets a match-all right only when none exists, and an
                // existing one is kept whatever its On and Off values. Level 3 loses its admin
                // bypass right for every target.
                foreach (var target in COtherEnums.OPM_SI)
                {
                    var order1BypassRight = FindAdministrationBypassRight(order1Node, target);
                    if (order1BypassRight != null)
                    {
                        order1BypassRight.Delete();
                        isUpdated = true;
                    }

                    var order2BypassRight = FindAdministrationBypassRight(order2Node, target);
                    if (target == "OPM_SI_MATCHALL")
                    {
                        if (order2BypassRight == null)
                        {
                            var newOrder2BypassRight = _environmentProvider.GetCurrentEnvironment().NodeCreator.CreateNode(DeviceNodeName.Right, new[]
                            {
                                 (Data.DevicePropertyName.Action, "OPM_ACT_BYPASS"),
                                 (Data.DevicePropertyName.Type, "OPM_CDT_ADMIN"),
                                 (Data.DevicePropertyName.Target, target),
                                 (Data.DevicePropertyName.On, "ST_YES"),
                                 (Data.DevicePropertyName.Off, "ST_YES")
                            });

                            addition.AddNodes(order2Node, order2Node.LinkedTreeNode, newOrder2BypassRight, -1, DragDropEffects.None, false, false);
                            isUpdated = true;
                        }
                    }
                    else
                    {
                        order2BypassRight?.Delete();
                        isUpdated |= order2BypassRight != null;
                    }

                    var order3BypassRight = FindAdministrationBypassRight(order3Node, target);
                    if (order3BypassRight != null)
                    {
                        order3BypassRight.Delete();
                        isUpdated = true;
                    }
                }
            }

            // Returns true when at least one right was deleted or added for any target.
            return isUpdated;
        }

        /// <summary>
        /// Returns the first child of the level with the admin bypass action and type for the given
        /// target. On and Off are ignored, so callers check them. When a level holds two rights for
        /// the same target, a call sees only the first.
        /// </summary>
        protected IConfigurationNode FindAdministrationBypassRight(IConfigurationNode level, string target)
        {
            var bypassRight = level.FirstChild(a => a.GetPropertyRaw(Data.DevicePropertyName.Action) == "OPM_ACT_BYPASS"
                                              && a.GetPropertyRaw(Data.DevicePropertyName.Type) == "OPM_CDT_ADMIN"
                                              && a.GetPropertyRaw(Data.DevicePropertyName.Target) == target);
            return bypassRight;
        }
    }
}
