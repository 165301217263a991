/*
 * Wraps a FamilyGenerationAccountVersion in a PanelAccountVersion, which keeps that same instance
 * as its Source.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.UI.Application.Models;

namespace Ixdalin.BT.RPS.UI.Application.Contracts;

public static class FamilyGenerationAccountVersionToPanelAccountVersionContract
{
    public static PanelAccountVersion ToPanelAccountVersion(this FamilyGenerationAccountVersion source)
    {
        return new PanelAccountVersion(source);
    }
}
