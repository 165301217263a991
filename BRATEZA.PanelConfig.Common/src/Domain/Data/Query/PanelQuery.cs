/*
 * Resolves a panel's type and licence from the configuration tree, starting from the nearest
 * Network node at or above the given node. The panel is the nearest Panel above the node, or else
 * the network's first Panel child. The type comes from the network's nodeType text, matched
 * against the known panel and remote keypad node types, with LEDs read from the panel's Onboard
 * child. The licence is the panel's "licence" text, matched against the PanelLicence items in
 * IDomainData that list the network's node type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Domain.Panel;
using Ixdalin.BT.RPS.Service.Loader;
using Ixdalin.ST.RPS.CrossCutting.DI;
using BRATEZA.PanelConfig.Common.Extension;

namespace BRATEZA.PanelConfig.Common.Domain.Data.Query;

/// <summary>
/// Panel types from the network node's "nodeType" and the panel's onboard LEDs; licences from the loaded domain data.
/// </summary>
[RegisterAs(typeof(IPanelQuery))]
public class PanelQuery : IPanelQuery
{
    // Avenar panels and keypads have 4 Ethernet ports, the others 2 (as the network overview draws them).
    private const int AvenarNumberOfEthernetPorts = 4;
    private const int DefaultNumberOfEthernetPorts = 2;

    private readonly IDomainData _domainData;

    public PanelQuery(IDomainData domainData)
    {
        _domainData = domainData;
    }

    public PanelType GetPanelType(IConfigurationNode node)
    {
        // A null node, or one outside any network, fails here with InvalidOperationException.
        var network = node?.SelfOrFirstParent(DeviceNodeName.Network)
            ?? throw new InvalidOperationException("The node belongs to no panel");
        var onboard = PanelOf(node, network).FirstChildOf(DeviceNodeName.Onboard);
        var leds = onboard.ChildrenOf(DeviceNodeName.Led)
            .Select(led => new PanelLed(led.GetPropertyValueAsInteger(DevicePropertyName.SiNumber), led.Visible))
            .ToArray();
        return GetPanelType(network.GetPropertyRaw(DevicePropertyName.NodeType), leds);
    }

    /// <summary>
    /// A bare node-type text has no tree to read LEDs from, so the family data gets an empty LED
    /// array.
    /// </summary>
    public PanelType GetPanelType(string panelNodeType) => GetPanelType(panelNodeType, new PanelLed[0]);

    public PanelLicence GetBranchLicence(IConfigurationNode node)
    {
        var uid = BranchLicenceUid(node);
        // When the stored uid matches no supported licence, a licence is built with that uid as
        // both arguments. An empty uid gives one built from two empty texts.
        return GetBranchLicenceOrDefault(node) ?? new PanelLicence(uid, uid);
    }

    public PanelLicence GetBranchLicenceOrDefault(IConfigurationNode node)
    {
        var network = node?.SelfOrFirstParent(DeviceNodeName.Network);
        if (network == null)
        {
            return null;
        }

        var uid = BranchLicenceUid(node);
        // The comparison is case-sensitive. The first matching licence wins, so duplicate uids
        // among the supported licences resolve to the earliest one loaded.
        return GetSupportedLicences(network.GetPropertyRaw(DevicePropertyName.NodeType))
            .FirstOrDefault(licence => string.Equals(licence.Uid, uid, StringComparison.InvariantCulture));
    }

    public IEnumerable<PanelLicence> GetSupportedLicences(string panelNodeType) =>
        _domainData.GetAll<PanelLicence>().Where(licence => licence.PanelNodeTypes.Contains(panelNodeType));

    private static PanelType GetPanelType(string panelNodeType, PanelLed[] leds)
    {
        var nodeType = PanelNodeType.Panels.Concat(PanelNodeType.RemoteKeypads).FirstOrDefault(type => type.Equals(panelNodeType))
            ?? throw new InvalidOperationException($"`{panelNodeType}` is no panel type");
        // For example, an Avenar panel or Avenar remote keypad gets 4 Ethernet ports, and any
        // other matched type gets 2.
        var avenar = PanelNodeType.AvenarPanels.Contains(nodeType) || PanelNodeType.AvenarRemoteKeypads.Contains(nodeType);
        return new PanelType(nodeType, new PanelFamilyData(nodeType.Name, leds, avenar ? AvenarNumberOfEthernetPorts : DefaultNumberOfEthernetPorts));
    }

    private static IConfigurationNode PanelOf(IConfigurationNode node, IConfigurationNode network) =>
        node.SelfOrFirstParent(DeviceNodeName.Panel) ?? network.FirstChildOf(DeviceNodeName.Panel);

    private static string BranchLicenceUid(IConfigurationNode node)
    {
        var network = node?.SelfOrFirstParent(DeviceNodeName.Network);
        // A missing network, a missing panel or a panel with no licence text all yield the empty
        // string, so the uid is never null.
        return network == null ? string.Empty : PanelOf(node, network)?.GetPropertyRaw("licence") ?? string.Empty;
    }
}
