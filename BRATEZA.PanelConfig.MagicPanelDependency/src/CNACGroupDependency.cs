using System.Collections.Generic;
using System.Linq;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.MagicPanelDependency
{
	/// <summary>
	/// The rules of the NAC group (NAC_GROUP_MODULE): a logical element with an SI.
	/// </summary>
	public class CNACGroupDependency : CGenericSIDependency, IConnectedNodesDependency
	{
		public CNACGroupDependency(IEnvironment Env) : base(Env)
		{
		}

		/// <summary>
		/// The devices of the group, in the order of the panel's tree: the NAC devices (no NAC group)
		/// outside the logical grouping that carry the group's number as their SI number.
		/// </summary>
		public IEnumerable<IConfigurationNode> GetConnectedNodes(IConfigurationNode baseNode)
		{
			var oPanel = baseNode?.FirstParentOf(DeviceNodeName.Panel);
			if (oPanel == null)
			{
				return Enumerable.Empty<IConfigurationNode>();
			}
			var iGroup = baseNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber);
			return oPanel.Descendants().Where(oNode =>
				NacGroupLogic.GetNacGroupType(oNode) != NacGroupType.NotDefined
				&& !oNode.IsDevice(DeviceNodeName.NacGroupModule)
				&& oNode.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) == iGroup
				&& oNode.FirstParentOf(DeviceNodeName.LogicalGrouping) == null).ToArray();
		}
	}
}
