/*
 * Handler at priority 3 in the NAC activation pattern chain. For a Channel node, or a NacAction or
 * GeneralAdministration node inside one, it resolves the channel's target address to the NAC node
 * it points at. It then puts that node into the request and passes the request on. Requests not
 * tied to a channel pass on unchanged. Targets that are not NAC items, have SI number 0, or cannot
 * be found end the chain without setting patterns.
 */
using System.Linq;
using Ixdalin.BT.RPS.Domain.Contracts;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Schema;
using Ixdalin.ST.RPS.CrossCutting;
using Ixdalin.ST.RPS.CrossCutting.DI;
using Ixdalin.ST.RPS.CrossCutting.Handler;
using BRATEZA.PanelConfig.Common.Domain.Data;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.Device.Patterns
{
    [RegisterAs(typeof(INacActivationPatternHandler))]
    public class ChannelNacActivationPatternHandler : HandlerPriority<ActivationPatternsRequest>, INacActivationPatternHandler
    {
        public override int Priority => 3;

        public override void Handle(ActivationPatternsRequest request)
        {
            var parentDevice = request.ConfigurationNode;

            // NacAction and GeneralAdministration nodes are replaced by their enclosing Channel.
            // Unless the result is a Channel, the check below forwards the request unchanged.
            if (parentDevice?.IsAnyDevice(new[] {DeviceNodeName.NacAction, DeviceNodeName.GeneralAdministration}) ==
                true)
                parentDevice = parentDevice.FirstParentOf(DeviceNodeName.Channel);

            if (parentDevice?.IsDevice(DeviceNodeName.Channel) != true)
            {
                base.Handle(request);
                return;
            }

            var targetRawProperty = parentDevice.GetPropertyRaw(DevicePropertyName.Target);
            var targetAddress = StringToConnectedDeviceAddressContract.ToConnectedDeviceAddress(targetRawProperty);

            // Returning here without calling base stops the chain, so later handlers never see
            // this request.
            if (targetAddress.SecurityItemType != SecurityItemType.MpSiNac
                || targetAddress.LogicalAddress.SiNumber == 0)
                return;

            // Sub number 0 targets a whole NAC group: the NacGroupModule with the same SI number
            // is looked up under the logical grouping's NacAdmin.
            if (targetAddress.LogicalAddress.SubNumber == 0)
            {
                var logicalGrouping = parentDevice.FirstParentOf(DeviceNodeName.LogicalGrouping);

                var nacGroupModule = logicalGrouping
                    .FirstChildOf(DeviceNodeName.NacAdmin)
                    .FirstChild(a => a.IsDevice(DeviceNodeName.NacGroupModule)
                        .AndMatchesProperty(DevicePropertyName.SiNumber,
                            targetAddress.LogicalAddress.SiNumber.ToString()));

                if (nacGroupModule == null)
                    return;

                request.ConfigurationNode = nacGroupModule;
            }
            else
            {
                // Otherwise every panel descendant is searched, and the first match wins. For
                // example, target SI 4 sub 2 matches a node with SiType MpSiNac, SiNumber 4 and
                // SubNumber 2.
                var panelNode = parentDevice.FirstParentOf(DeviceNodeName.Panel);

                var nacNode = panelNode.Descendants()
                    .FirstOrDefault(a =>
                    {
                        if (a.GetPropertyRaw(DevicePropertyName.SiType) == SecurityItemType.MpSiNac)
                            if (a.GetPropertyValueAsInteger(DevicePropertyName.SiNumber) ==
                                targetAddress.LogicalAddress.SiNumber)
                                if (a.GetPropertyValueAsInteger(DevicePropertyName.SubNumber) ==
                                    targetAddress.LogicalAddress.SubNumber)
                                    return true;

                        return false;
                    });

                if (nacNode == null)
                    return;

                request.ConfigurationNode = nacNode;
            }

            // Reached only after the request's node has been redirected to the resolved NAC node.
            base.Handle(request);
        }
    }
}
