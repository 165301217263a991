using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using DevicePropertyName = BRATEZA.PanelConfig.Common.Domain.Data.DevicePropertyName;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
    /// <summary>
    /// The ports of a BCM-0000-B module's children (its power outputs) follow the children's order: the first child
    /// with a port is on port 1, the next on port 2 and so on. Other ports are reported, and the repair (also run
    /// when the module's dialog is shown) numbers them again.
    /// </summary>
    [RegisterAs(typeof(IConsistencyCheckListener))]
    internal class ModuleChildrenPortConsistencyCheckListener : IConsistencyCheckListener
    {
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly ITranslation _translation;

        public ModuleChildrenPortConsistencyCheckListener(IEnvironmentProvider environmentProvider, ITranslation translation)
        {
            _environmentProvider = environmentProvider;
            _translation = translation;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
        {
            if (!(node?.IsDevice(DeviceNodeName.Bcm0000BModule) ?? false) || !ChildrenWithPort(node).Where((child, index) => child.GetPropertyRaw(DevicePropertyName.Port) != PortOf(index)).Any())
            {
                yield break;
            }

            yield return new ConsistencyCheckOutputItem(consistencyCheckSession, ConsistencyCheckOutputItem.ItemLevel.Warning, _translation.GetString("94091"), node, module =>
            {
                ResetChildrenPortProperty(module);
                _environmentProvider.MarkConfigurationChangedAs(true);
            });
        }

        /// <summary>
        /// Numbers the ports of the module's children in their order; true when a port changed.
        /// </summary>
        internal static bool ResetChildrenPortProperty(IConfigurationNode module)
        {
            var changed = false;
            var children = ChildrenWithPort(module);
            for (var index = 0; index < children.Length; index++)
            {
                if (children[index].GetPropertyRaw(DevicePropertyName.Port) != PortOf(index))
                {
                    children[index].SetPropertyValue(DevicePropertyName.Port, PortOf(index));
                    changed = true;
                }
            }
            return changed;
        }

        private static IConfigurationNode[] ChildrenWithPort(IConfigurationNode module) =>
            module.Children().Where(child => child.HasProperty(DevicePropertyName.Port)).ToArray();

        private static string PortOf(int index) => (index + 1).ToString(CultureInfo.InvariantCulture);
    }
}
