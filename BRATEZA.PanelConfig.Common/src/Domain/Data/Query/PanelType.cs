using Ixdalin.BT.RPS.Domain.Panel;
using Ixdalin.ST.RPS.CrossCutting.l10n;

namespace BRATEZA.PanelConfig.Common.Domain.Data.Query;

/// <summary>
/// The type of a panel (the network node's "nodeType") with its family data.
/// </summary>
public sealed class PanelType : INamed
{
    public PanelType(PanelNodeType nodeType, PanelFamilyData familyData)
    {
        NodeType = nodeType;
        FamilyData = familyData;
    }

    public PanelNodeType NodeType { get; }

    public PanelFamilyData FamilyData { get; }

    public string GetName() => NodeType.Name;

    public string GetDisplayName(ITranslation translation) => translation.GetString(NodeType.Name);
}
