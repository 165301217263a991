using System.Collections.Generic;

namespace BRATEZA.PanelConfig.Common.Domain.Data.Query;

/// <summary>
/// Looks up the type and licences of panels.
/// </summary>
public interface IPanelQuery
{
    /// <summary>
    /// The type of the panel the node belongs to. Throws InvalidOperationException for a node outside a panel or of
    /// another node type (a server).
    /// </summary>
    PanelType GetPanelType(IConfigurationNode node);

    /// <summary>
    /// The type of a panel node type save name (FPA5000, AVENAR_8000IP ...); throws InvalidOperationException for other names.
    /// </summary>
    PanelType GetPanelType(string panelNodeType);

    /// <summary>
    /// The licence of the node's panel branch; one that unlocks nothing when the stored licence is not supported.
    /// </summary>
    PanelLicence GetBranchLicence(IConfigurationNode node);

    /// <summary>
    /// The supported licence of the node's panel branch, or null.
    /// </summary>
    PanelLicence GetBranchLicenceOrDefault(IConfigurationNode node);

    /// <summary>
    /// The licences a panel node type offers.
    /// </summary>
    IEnumerable<PanelLicence> GetSupportedLicences(string panelNodeType);
}
