/*
 * Builds the (value, display text) pairs offered for the Direction property of an
 * administration-type node. For log-in and log-off actions the pairs are users from the enclosing
 * logical grouping's user management. Other actions use the translated enum definition of the
 * property's custom modifier. Nodes of another type, or without Direction, get an empty array.
 */
using System;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;
using System.Linq;

namespace BRATEZA.PanelConfig.Common.Domain
{
    public static class RuleAdministrationLogic
    {
        private const int DefaultOperatorId = 10_000;

        public static (string, string)[] GetDirections(IConfigurationNode configurationNode)
        {
            if (!configurationNode.IsType(DeviceType.AdministrationType) ||
                !configurationNode.HasProperty(DevicePropertyName.Direction))
            {
                return Array.Empty<(string, string)>();
            }

            var activationPattern = configurationNode.GetPropertyRaw(DevicePropertyName.Action).ToActivationPattern();
            if (activationPattern == ActivationPattern.LogIn || activationPattern == ActivationPattern.LogOff)
            {
                // Users come from the user-management child of the nearest enclosing logical
                // grouping, and each pair is the raw Id text with the display name.
                var userManagement = configurationNode.FirstParentOf(DeviceNodeName.LogicalGrouping)
                    .FirstChildOf(DeviceNodeName.UserManagement);
                var usersNodes = userManagement.ChildrenOf(DeviceNodeName.User);
                var users = new System.Collections.Generic.List<(string, string)>();
                foreach (var user in usersNodes)
                {
                    var id = user.GetPropertyValueAsInteger(DevicePropertyName.Id);
                    // For example, Ids 9999, 10001 and 10015 are kept, while 10000, 10002 and
                    // 10017 are dropped.
                    if (id < DefaultOperatorId || id == 10001 || (id >= 10014 && id <= 10016)) // User ID less than 10000 are predefined ones besides 10001 (Unknown Operator) and predefined user 10014 ~ 10016
                    {
                        users.Add((user.GetPropertyRaw(DevicePropertyName.Id), user.m_sDisplayName));
                    }
                }
                return users.ToArray();
            }
            else // ActivationPattern.On/ActivationPattern.Off
            {
                var customModifier = configurationNode.GetCustomPropertyModifier(DevicePropertyName.Direction);
                var translator = ServiceLocator.GetService<Ixdalin.ST.RPS.CrossCutting.l10n.ITranslation>();
                // A modifier resource number of 91152 is looked up as 91008 instead, and any other
                // number is used as is.
                var resourceNumber = customModifier.EnumResourceNumber == 91_152 ? "91008" : customModifier.EnumResourceNumber.ToString();
                // The OOT_ON entry is removed only when the node sits under a Channel node.
                return CEnumsTranslater.EnumerateEnumDefinition(translator.GetString(resourceNumber)).Where(item => item.Item1 != "OOT_ON" || configurationNode.FirstParentOf(DeviceNodeName.Channel) == null).ToArray();
            }
        }
    }
}
