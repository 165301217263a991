/*
 * Works out which activation patterns a NAC group, or a NAC action or general administration node
 * under one, may offer, and which pattern is the default. Handle starts from the patterns the
 * helper lists for the request node. It then runs the rest of the handler chain once for each node
 * connected to the group module, and disables any listed pattern that some connected node reports
 * as disabled. Requests for other nodes go down the chain unchanged. The default pattern comes
 * from GetDefaultActivationPattern, where a fixed order of checks decides.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Extension;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.BT.RPS.Service.Patterns;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using BRATEZA.PanelConfig.Common;
using BRATEZA.PanelConfig.Common.Domain;
using BRATEZA.PanelConfig.Common.Domain.Device.Patterns;
using BRATEZA.PanelConfig.Common.Domain.Dependency;
using BRATEZA.PanelConfig.Common.Domain.Device;
using BRATEZA.PanelConfig.Common.Extension;
using BRATEZA.PanelConfig.Common.UI.Dialog.Control;



namespace BRATEZA.PanelConfig.MagicPanelDependency.Patterns
{
    [RegisterAs(typeof(INacActivationPatternHandler))]
    public class NacGroupActivationPatternHandler : HandlerPriority<ActivationPatternsRequest>, INacActivationPatternHandler
    {
        private readonly IEnvironmentProvider _environmentProvider;
        private readonly IDomainContextProvider _domainContextProvider;
        private readonly IConnectedNodesDependencyProvider _connectedNodesDependencyProvider;
        private readonly CMagicPanelSpecificHelperClass _helperClass;

        /// <summary>
        /// Priority 2 sets this handler's place among the handlers of ActivationPatternsRequest.
        /// </summary>
        public override int Priority
        {
            get { return 2; }
        }

        public NacGroupActivationPatternHandler(IEnvironmentProvider environmentProvider,
            IDomainContextProvider domainContextProvider,
            IConnectedNodesDependencyProvider connectedNodesDependencyProvider)
        {
            _environmentProvider = environmentProvider;
            _domainContextProvider = domainContextProvider;
            _connectedNodesDependencyProvider = connectedNodesDependencyProvider;
            _helperClass = CMagicPanelSpecificHelperClass.Instance;
        }

        public override void Handle(ActivationPatternsRequest request)
        {
            var nacGroupConfigurationNode = request.ConfigurationNode;

            // An action or administration node is mapped to its enclosing NAC group module. The
            // connected nodes are looked up on that module, while the pattern list and the default
            // still use the original request node.
            if (nacGroupConfigurationNode.IsAnyDevice(DeviceNodeName.NacAction, DeviceNodeName.GeneralAdministration))
            {
                nacGroupConfigurationNode = request.ConfigurationNode.FirstParentOf(DeviceNodeName.NacGroupModule);
            }

            // With no NAC group module found, the request is left entirely to the rest of the
            // chain.
            if (nacGroupConfigurationNode == null || !nacGroupConfigurationNode.IsDevice(DeviceNodeName.NacGroupModule))
            {
                base.Handle(request);
                return;
            }

            var availablePatterns = new ArrayList();
            object selectedActivationPattern = null;

            // Both calls must run before the loop below, because the loop overwrites
            // request.ConfigurationNode; moving them later would read patterns from a connected
            // node.
            var defaultActivationPattern = GetDefaultActivationPattern(request.ConfigurationNode);
            _helperClass.SetNACPatterns(request.ConfigurationNode, request.ConfigurationNode, availablePatterns, this._environmentProvider.GetCurrentEnvironment(), ref selectedActivationPattern);

            // Each combo item's Value is converted with ToActivationPattern, so the result keeps
            // the helper's list order.
            var requiredPatterns = availablePatterns.Cast<ComboBoxExtendedItem>()
                .Select(a => new ActivationPatternData(a.Value.ToString().ToActivationPattern()))
                .ToArray();

            var connectedNodes = this._connectedNodesDependencyProvider
                .GetConnectedNodesDependency(nacGroupConfigurationNode)
                .GetConnectedNodes(nacGroupConfigurationNode).ToArray();

            var allExistingPatterns = new List<ActivationPattern>();

            foreach (var connectedNode in connectedNodes)
            {
                // The same request object is reused for every connected node, so after the loop
                // its ConfigurationNode is the last connected node.
                request.ConfigurationNode = connectedNode;

                base.Handle(request);

                if (request.ActivationPatterns != null)
                {
                    // Only patterns whose Enabled is explicitly false are collected; patterns with
                    // no value count as available. Duplicates from several nodes do no harm,
                    // because only Contains is used.
                    allExistingPatterns.AddRange(request.ActivationPatterns.Where(a => a.Enabled.HasValue && !a.Enabled.Value).Select(a => a.Value));
                }
            }

            foreach (var requiredPattern in requiredPatterns)
            {
                // For example, if Continuous and SwitchOn are listed and one connected node
                // reported SwitchOn disabled, SetState gets true for Continuous and false for
                // SwitchOn.
                requiredPattern.SetState(!allExistingPatterns.Contains(requiredPattern.Value));
            }

            // Replaces whatever the last chained call left in ActivationPatterns.
            request.ActivationPatterns = new ActivationPatterns(requiredPatterns, defaultActivationPattern);
        }

        /// <summary>
        /// The first matching check wins, so a Fulleon sounder yields Signal01 (standalone V
        /// sounder) or Din33404 whatever the account version.
        /// </summary>
        private ActivationPattern GetDefaultActivationPattern(IConfigurationNode nacGroupConfigurationNode)
        {
            if (CMagicPanelSpecificHelperClass.IsNodeNacGroupRelatedWithFulleonSounder(nacGroupConfigurationNode))
            {
                if (CMagicPanelSpecificHelperClass.IsNodeNacGroupRelatedWithFulleonStandaloneVSounder(nacGroupConfigurationNode))
                {
                    return ActivationPattern.Signal01;
                }
                return ActivationPattern.Din33404;
            }

            // Accounts older than Version2Iteration1 get Continuous unless a Fulleon sounder
            // matched above.
            if (this._domainContextProvider.GetDomainContext().AccountVersion.IsLessThan(AccountVersion.Version2Iteration1))
            {
                return ActivationPattern.Continuous;
            }

            if (this._helperClass.IsNodeNacGroupRelatedWithMSS40xSounder(nacGroupConfigurationNode))
            {
                return ActivationPattern.DeDin;
            }

            if (CMagicPanelSpecificHelperClass.IsNodeNacGroupRelatedWithFnx425USounder(nacGroupConfigurationNode))
            {
                return ActivationPattern.Din33404;
            }

            var nacGroupModuleNode = nacGroupConfigurationNode.FirstParentOf(DeviceNodeName.NacGroupModule);

            if (nacGroupModuleNode == null)
            {
                return ActivationPattern.Continuous;
            }

            // Only the first connected node decides the default: VasTrigger gives SwitchOn, and
            // Fnx425UStrobe gives FlashRate500Mhz from Version4 on. Any other case gives
            // Continuous.
            var firstConnectedNode = this._connectedNodesDependencyProvider
                .GetConnectedNodesDependency(nacGroupModuleNode)
                .GetConnectedNodes(nacGroupModuleNode)
                .FirstOrDefault();

            if (firstConnectedNode == null)
            {
                return ActivationPattern.Continuous;
            }

            if (firstConnectedNode.IsDevice(DeviceNodeName.VasTrigger))
            {
                return ActivationPattern.SwitchOn;
            }

            if (firstConnectedNode.IsDevice(DeviceNodeName.Fnx425UStrobe)
                && this._domainContextProvider.GetDomainContext().AccountVersion.IsGreaterThanOrEqualTo(AccountVersion.Version4))
            {
                return ActivationPattern.FlashRate500Mhz;
            }

            return ActivationPattern.Continuous;
        }
    }
}
