/*
 * Answers panel-type questions from the FamilyGenerationAccountVersion items in the injected
 * IDomainData, so results reflect whatever was added there before the call. FindRelation takes the
 * first relation whose PifId matches and throws ArgumentOutOfRangeException when none does.
 * GetSupportedPanels returns all relations, which is empty if none were loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.Service.Loader;
using Ixdalin.ST.RPS.CrossCutting.DI;

namespace BRATEZA.PanelConfig.Common.Domain.Data;

/// <summary>
/// Finds the family and account version of a panel type in the loaded domain data.
/// </summary>
[RegisterAs(typeof(IFamilyAccountRelationApi))]
public class FamilyAccountRelationApi : IFamilyAccountRelationApi
{
    private readonly IDomainData _domainData;

    public FamilyAccountRelationApi(IDomainData domainData)
    {
        _domainData = domainData;
    }

    public FamilyGenerationAccountVersion FindRelation(int panelTypeId)
    {
        return _domainData.GetAll<FamilyGenerationAccountVersion>().FirstOrDefault(relation => relation.PifId == panelTypeId)
            ?? throw new ArgumentOutOfRangeException(nameof(panelTypeId), panelTypeId, "Unknown panel type");
    }

    public IEnumerable<FamilyGenerationAccountVersion> GetSupportedPanels() => _domainData.GetAll<FamilyGenerationAccountVersion>();
}
