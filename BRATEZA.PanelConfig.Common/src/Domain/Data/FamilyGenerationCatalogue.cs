using System;
using System.Linq;
using System.Xml.Linq;
using Ixdalin.BT.RPS.Domain.Data;

namespace BRATEZA.PanelConfig.Common.Domain.Data;

/// <summary>
/// The panel types (PIF ids) of each panel family and the account version each one runs, read from
/// the catalogue shipped with this library (FamilyGenerationAccountVersions.xml).
/// </summary>
public static class FamilyGenerationCatalogue
{
    private static readonly Lazy<FamilyGenerationAccountVersion[]> Relations = new Lazy<FamilyGenerationAccountVersion[]>(Load);

    public static FamilyGenerationAccountVersion[] All => Relations.Value;

    private static FamilyGenerationAccountVersion[] Load()
    {
        using (var stream = typeof(FamilyGenerationCatalogue).Assembly.GetManifestResourceStream("BRATEZA.PanelConfig.Common.Domain.Data.FamilyGenerationAccountVersions.xml"))
        {
            return XDocument.Load(stream).Root.Elements("Relation")
                .Select(relation => new FamilyGenerationAccountVersion
                {
                    PifId = (int)relation.Attribute("PifId"),
                    FamilyGeneration = (string)relation.Attribute("FamilyGeneration"),
                    AccountVersion = new AccountVersion(Version.Parse((string)relation.Attribute("AccountVersion"))),
                    AccountVersionName = (string)relation.Attribute("AccountVersionName"),
                })
                .ToArray();
        }
    }
}
