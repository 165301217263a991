/*
 * Checks a 4-wire EOL device against values recomputed for its supervised line. It finds the line
 * supervision node under the nearest Network ancestor whose EOL physical address matches this
 * node's address. It then passes the physical addresses of that node's SuppliedDevices child to a
 * CRVPCalculator. If the stored resistance, voltage, power or creeping-short value differs by more
 * than 0.01, it yields a Recalculate item whose action writes the computed values back.
 * Separately, it yields a CreepFault item when the computed IMax or R is out of range. The method
 * is an iterator, so nothing runs until the caller enumerates it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Data;
using Localization;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.CultureRelated;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.ConsistencyCheck;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.MagicPanelDependency.ConsistencyCheck
{
    public class Eol4WireCalculationConsistencyCheckHandler : IConsistencyCheckHandler, IConsistencyCheckListener
    {
        private readonly IEnvironmentProvider _environmentProvider;

        public Eol4WireCalculationConsistencyCheckHandler(IEnvironmentProvider environmentProvider)
        {
            _environmentProvider = environmentProvider;
        }

        public IEnumerable<ConsistencyCheckOutputItem> Perform(ConsistencyCheckSession consistencyCheckSession, IConfigurationNode node, IConfigurationNode panelNode, IConfigurationNode rootNode)
        {
            if (node == null || node.IsDevice(DeviceNodeName.LsniEol4W) == false)
            {
                yield break;
            }

            PhysicalAddress physicalAddressOfEol = node.GetPhysicalAddress();
            // Candidates whose EOL address property does not parse are skipped, not treated as
            // errors; without a match there is nothing to check.
            IConfigurationNode lineSupervision = node.FirstParentOf(DeviceNodeName.Network)
                                                     ?.FirstDescendant(item => PhysicalAddress.TryParse(item.GetPropertyValueAsString(DevicePropertyName.PhysAddrOfEOLDevice), out PhysicalAddress parsedPhysicalAddress) && parsedPhysicalAddress == physicalAddressOfEol);
            if (lineSupervision == null)
            {
                yield break;
            }

            CRVPCalculator calculator = new CRVPCalculator(_environmentProvider.GetCurrentEnvironment());
            IConfigurationNode brothers = lineSupervision.FirstChildOf(DeviceNodeName.SuppliedDevices);
            if (brothers == null)
            {
                yield break;
            }

            // The `true` argument and the node are passed through as given. After this call, R, V,
            // P, IMax and CreepIMax hold the results compared below.
            calculator.CalculateValues(new System.Collections.ArrayList(brothers.GetMultiplePropertyValues(DevicePropertyName.PhysAddr)), node, true);

            // The tolerance stops string round-tripping from being reported as a mismatch. For
            // example, stored 12.345 against computed 12.35 differs by 0.005, so nothing is
            // reported. The creeping short is compared with the ceiling of CreepIMax, so CreepIMax
            // 3.2 expects a stored 4.
            if (Math.Abs(node.GetPropertyValueAsDouble(DevicePropertyName.MaxResistance) - calculator.R) > 0.01 ||
                Math.Abs(node.GetPropertyValueAsDouble(DevicePropertyName.MinVoltage) - calculator.V) > 0.01 ||
                Math.Abs(node.GetPropertyValueAsDouble(DevicePropertyName.SumPower) - calculator.P) > 0.01 ||
                Math.Abs(lineSupervision.Parent().GetPropertyValueAsDouble(DevicePropertyName.CreepingShort) - Math.Ceiling(calculator.CreepIMax)) > 0.01)
            {
                // The lambda is stored in the item, not run here. It captures the calculator and
                // lineSupervision, so it applies the values from this check.
                yield return new ConsistencyCheckOutputItem(consistencyCheckSession, ConsistencyCheckOutputItem.ItemLevel.Recalculate, Message.TheValuesRVPAreIncorrectAndMustBeRecalculated, node, configurationNode =>
                {
                    configurationNode.SetPropertyValue(DevicePropertyName.MaxResistance, calculator.R.ToString(PanelViewCultures.DefaultCulture));
                    configurationNode.SetPropertyValue(DevicePropertyName.MinVoltage, calculator.V.ToString(PanelViewCultures.DefaultCulture));
                    configurationNode.SetPropertyValue(DevicePropertyName.SumPower, calculator.P.ToString(PanelViewCultures.DefaultCulture));
                    lineSupervision.AddNewKeyValue("creep", (double)calculator.CreepIMax);
                    lineSupervision.Parent().SetPropertyValue(DevicePropertyName.CreepingShort, Math.Ceiling(calculator.CreepIMax).ToString(PanelViewCultures.DefaultCulture));
                    _environmentProvider.MarkConfigurationChangedAs(true);
                });
            }

            // The limit depends on the node two levels above the supervision node. For example,
            // IMax 600 passes under the 2800 limit but fails when that node is of type LsnModules.
            var maxCurrentValue = lineSupervision.Parent().Parent().IsType(DeviceType.LsnModules) ? 500 : 2800;

            // Both conditions can hold at once. The message then has two lines, but only one
            // CreepFault item is yielded.
            if (calculator.IMax > maxCurrentValue || calculator.R < 4)
            {
                StringBuilder errorMessageBuilder = new StringBuilder();
                if (calculator.IMax > maxCurrentValue)
                {
                    errorMessageBuilder.AppendLine(_environmentProvider.GetCurrentEnvironment().GetResource(94370));
                }

                if (calculator.R < 4)
                {
                    errorMessageBuilder.AppendLine(_environmentProvider.GetCurrentEnvironment().GetResource(94563));
                }

                yield return new ConsistencyCheckOutputItem(consistencyCheckSession, ConsistencyCheckOutputItem.ItemLevel.CreepFault, errorMessageBuilder.ToString(), node);
            }
        }
    }
}
