/*
 * Checks, for user-management nodes in accounts at Version3Iteration1 or later, that exactly one
 * User child carries the Id held in DirectAccess, and otherwise yields one fatal item on that
 * node. Perform is an iterator, so nothing runs until the caller enumerates the result, including
 * the domain-context lookup. The message names the element as the operator label joined with a
 * translated suffix, and its wording differs between the zero case and the too-many case.
 */
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.l10n;
using Localization;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;
using System.Collections.Generic;
using Ixdalin.BT.RPS.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck.Listener
{
	[RegisterAs(typeof(IConsistencyCheckListener))]
	public class OperatorDirectAccessLimitConsistencyCheckListener : IConsistencyCheckListener
	{
		/// <summary>
		/// Id value that marks a User child as the counted entry; it is compared with each child's
		/// Id property.
		/// </summary>
		private const int DirectAccess = 10008;
		private const int NumberOfDirectAccessAllowed = 1;
		private readonly IDomainContextProvider _domainContextProvider;
		private readonly ITranslation _translation;

		public OperatorDirectAccessLimitConsistencyCheckListener(IDomainContextProvider domainContextProvider, ITranslation translation)
		{
			_domainContextProvider = domainContextProvider;
			_translation = translation;
		}
		public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession,
			IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
		{
			// Null nodes, other device kinds and older account versions yield nothing; because of
			// the short-circuit order, the domain context is fetched only for user-management
			// nodes.
			if (node == null ||
				!node.IsDevice(DeviceNodeName.UserManagement) ||
				_domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version3Iteration1))
			{
				yield break;
			}

			var numberOfDirectAccessNodes = node.Children(childNode => childNode.IsDevice(DeviceNodeName.User) &&
				childNode.GetPropertyValueAsInteger(DevicePropertyName.Id) == OperatorDirectAccessLimitConsistencyCheckListener.DirectAccess).Length;

			// Only exactly one match passes, so 0 and, for example, 2 both fall through to a fatal
			// item.
			if (numberOfDirectAccessNodes == OperatorDirectAccessLimitConsistencyCheckListener.NumberOfDirectAccessAllowed)
			{
				yield break;
			}

			var directAccessUniqueName = Localization.Message.Operator + " - " + _translation.GetString("89407");
			// Zero matches report the element as missing; two or more use the text of key 95031
			// formatted with the same name.
			if (numberOfDirectAccessNodes == 0)
			{
				yield return new ConsistencyCheckOutputItem(consistencyCheckSession, ConsistencyCheckOutputItem.ItemLevel.Fatal,
				   string.Format(Message.MissingX, directAccessUniqueName), node);
			}
			else
			{
				yield return new ConsistencyCheckOutputItem(consistencyCheckSession, ConsistencyCheckOutputItem.ItemLevel.Fatal,
					string.Format(_translation.GetString("95031"), directAccessUniqueName), node);
			}
		}
	}
}
