/*
 * Warns when a Ctie device in an account older than Version4Iteration4 uses the custom UE type
 * with a resistance outside 200 to 1000. It runs eagerly rather than as an iterator, returning
 * either an empty sequence or a one-element array.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Localization;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
	[RegisterAs(typeof(IConsistencyCheckListener))]
	class TransmissionDeviceResistanceOutOfBoundsConsistencyCheckListener : IConsistencyCheckListener
	{
		private readonly IDomainContextProvider _domainContextProvider;
		/// <summary>
		/// Inclusive bounds, also shown in the message as "200-1000".
		/// </summary>
		private const int MinResistanceValue = 200;
		private const int MaxResistanceValue = 1000;
		public TransmissionDeviceResistanceOutOfBoundsConsistencyCheckListener(
			IDomainContextProvider domainContextProvider)
		{
			_domainContextProvider = domainContextProvider;
		}

		public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession,
			IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
		{
			// Accounts at Version4Iteration4 or later are skipped, as are null nodes and devices
			// other than Ctie.
			if (_domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4Iteration4)
			    || node?.IsDevice(DeviceNodeName.Ctie) != true)
			{
				return Enumerable.Empty<ConsistencyCheckOutputItem>();
			}

			// A missing type becomes empty, which never equals the custom type, so such devices
			// are skipped; example: resistance 150 or 1200 warns, while 200 and 1000 pass.
			var deviceType = node.GetPropertyRaw(DevicePropertyName.UeeType) ?? string.Empty;
			var resistance = node.GetPropertyValueAsInteger(DevicePropertyName.UeResistance);
			// && binds tighter than ||, so the in-range test is one unit: a custom type with an
			// in-range resistance passes.
			if (!deviceType.Equals(OptionOutUeType.UetCustom, StringComparison.Ordinal) ||
			    resistance >= MinResistanceValue && resistance <= MaxResistanceValue)
			{
				return Enumerable.Empty<ConsistencyCheckOutputItem>();
			}

			return new[]
			{
				new ConsistencyCheckOutputItem(consistencyCheckSession,
					ConsistencyCheckOutputItem.ItemLevel.Warning,
					string.Format(Message.AccordingToXTheYValueMustBeWithingRangeOfZ, Message.Din14675, Message.Resistance.ToLower(),
						$@"{MinResistanceValue}-{MaxResistanceValue}"), node)
			};
		}
	}
}
