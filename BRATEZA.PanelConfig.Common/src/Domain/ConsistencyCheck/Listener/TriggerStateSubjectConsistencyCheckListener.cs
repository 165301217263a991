/*
 * Reports an error for trigger-state or condition-state nodes whose trigger or condition subject
 * is the memory option, in accounts at Version3Iteration1 or later. The message says the option is
 * not available for the panel's node type and asks the user to remove the translated rule element.
 * Results are returned eagerly as arrays.
 */
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Localization;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using System;
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
	[RegisterAs(typeof(IConsistencyCheckListener))]
	public class TriggerStateSubjectConsistencyCheckListener : IConsistencyCheckListener
	{
		/// <summary>
		/// Translation key looked up for the element name in the removal sentence.
		/// </summary>
		private const string EventTriggeredRuleLegacyTranslationKey = "84500";
		private readonly IDomainContextProvider _domainContextProvider;
		private readonly ITranslation _translation;

		public TriggerStateSubjectConsistencyCheckListener(IDomainContextProvider domainContextProvider, ITranslation translation)
		{
			_domainContextProvider = domainContextProvider;
			_translation = translation;
		}

		public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
		{
			if (_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version3Iteration1) &&
				node?.IsAnyDevice(DeviceNodeName.TriggerState, DeviceNodeName.ConditionState) == true)
			{
				// Either subject matching is enough, and a node yields at most one item even when
				// both match.
				if (node.GetPropertyRaw(DevicePropertyName.TriggerSubject) == OptionTriggerState.MpSiMemory ||
					node.GetPropertyRaw(DevicePropertyName.ConditionSubject) == OptionTriggerState.MpSiMemory)
				{
					// The two sentences are separated by Environment.NewLine, and only the second
					// is converted with ToSentenceCase.
					return new[] { new ConsistencyCheckOutputItem(consistencyCheckSession, ConsistencyCheckOutputItem.ItemLevel.Error,
						$@"{Message.XIsNotAvailableForY.FormatWith(_translation.GetString(OptionTriggerState.MpSiMemory), panelNode.GetProperty(DevicePropertyName.NodeType))}{Environment.NewLine}{Message.PleaseRemoveX.FormatWith(_translation.GetString(EventTriggeredRuleLegacyTranslationKey)).ToSentenceCase()}", node) };
				}
			}

			// Every case that does not match, including a null node, returns the shared empty
			// array.
			return Array.Empty<ConsistencyCheckOutputItem>();
		}
	}
}
