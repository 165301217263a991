/*
 * Warns about a visible InputRelay with a nonzero SI number in accounts at Version4Iteration5 or
 * later. The parent must be an HV or RLE relay port set up as a fire extinguisher of the VdS 05
 * subtype. The warning tells the user to set the input to the unused value in order to comply.
 */
using BRATEZA.PanelConfig.Common.Domain.Data;
using Localization;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
	[RegisterAs(typeof(IConsistencyCheckListener))]
	public class RelayInputCompliantAccordingToVds2496ConsistencyCheckListener : IConsistencyCheckListener
	{
		private readonly IDomainContextProvider _domainContextProvider;

		public RelayInputCompliantAccordingToVds2496ConsistencyCheckListener(IDomainContextProvider domainContextProvider)
		{
			_domainContextProvider = domainContextProvider;
		}

		public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
		{
			// Any single true condition ends the check with no output; the conditions are
			// evaluated left to right, so the account version is read first, and the parent's raw
			// SiType and SubType are converted to SecurityItemType before comparison.
			if (_domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version4Iteration5) ||
				node.IsDevice(DeviceNodeName.InputRelay) == false ||
				node.Parent().IsAnyDevice(DeviceNodeName.RelayPortHv, DeviceNodeName.RelayPortRle) == false ||
				node.Visible == false ||
				(SecurityItemType)node.Parent().GetPropertyRaw(DevicePropertyName.SiType) != SecurityItemType.MpSiFireExtinguisher ||
				(SecurityItemType)node.Parent().GetPropertyRaw(DevicePropertyName.SubType) != SecurityItemType.MpStFireexVds05 ||
				node.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) == 0)
			{
				yield break;
			}

			// Both sentences are joined before formatting, so Message.Unused fills whichever
			// placeholder the combined text holds.
			yield return new ConsistencyCheckOutputItem(consistencyCheckSession, ConsistencyCheckOutputItem.ItemLevel.Warning, string.Format(Message.ThisIsNotCompliantAccordingToVds2496 + ". " + Message.InCaseYouWantToComplyPleaseChangeTheInputToX, Message.Unused), node);
		}
	}
}
