/*
 * Flags status actions whose raw action value is one of three blink-rate values. This applies only
 * under status groups of Avenar panels or remote keypads whose SI number matches a visible LED
 * supported for the current account version. Each offending action yields its own fatal item,
 * attached to the first child of that action's parent node.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Panel;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Localization;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Data.Query;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
	[RegisterAs(typeof(IConsistencyCheckListener))]
	class PanelLedInvalidActivationActionConsistencyCheckListener : IConsistencyCheckListener
	{
		private readonly IPanelQuery _panelQuery;
		private readonly IDomainContextProvider _domainContextProvider;
		/// <summary>
		/// Raw action values matched with Contains; values outside this list are never reported.
		/// </summary>
		private readonly string[] InvalidActions = { "SDL_AT_SLOW", "SDL_AT_MEDIUM", "SDL_AT_FAST" };

		public PanelLedInvalidActivationActionConsistencyCheckListener(IPanelQuery panelQuery,
																   IDomainContextProvider domainContextProvider)
		{
			_panelQuery = panelQuery;
			_domainContextProvider = domainContextProvider;
		}

		public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession,
			IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
		{
			// The == true comparison turns a null node into a skip; the panel type is read from
			// panelNode's raw node-type property, not from node.
			if (node?.IsDevice(DeviceNodeName.StatusGroup) == true)
			{
				var panelType = new PanelNodeType(panelNode.GetPropertyRaw(DevicePropertyName.NodeType.ToString()));
				if (!PanelNodeType.AvenarPanels.Contains(panelType) && !PanelNodeType.AvenarRemoteKeypads.Contains(panelType))
				{
					yield break;
				}

				var siNumber = node.GetPropertyValueAsInteger(DevicePropertyName.SiNumber);
				var panel = _panelQuery.GetPanelType(panelNode);
				var leds = panel.FamilyData.GetSupportedLeds(_domainContextProvider.GetDomainContext().AccountVersion);


				// The LED must share the status group's SI number and also be visible; otherwise
				// the check ends without output.
				if (!leds.Any(a => a.SecurityItemNumber == siNumber && a.Visible))
				{
					yield break;
				}
				var statusGroup = node.FirstChildOf(DeviceNodeName.Status);
				// A missing Status child gives an empty sequence, so the loop runs zero times; all
				// StatusAction descendants are searched, not only direct children.
				var actions = statusGroup?.DescendantsOf(DeviceNodeName.StatusAction) ?? Enumerable.Empty<IConfigurationNode>();
				foreach (var statusActionNode in actions)
				{
					var action = statusActionNode.GetPropertyRaw(DevicePropertyName.Action);
					if (InvalidActions.Contains(action))
					{
						// Matching uses the raw value, while the message shows the string form of
						// the same property.
						var actionValue = statusActionNode.GetPropertyValueAsString(DevicePropertyName.Action);
						yield return new ConsistencyCheckOutputItem(consistencyCheckSession,
							ConsistencyCheckOutputItem.ItemLevel.Fatal, $@"{ Message.InvalidActivationAction} ({actionValue}). { Message.PleaseAssignedAValidOne}.", statusActionNode.Parent().FirstChild());
					}
				}
			}
		}
	}
}
