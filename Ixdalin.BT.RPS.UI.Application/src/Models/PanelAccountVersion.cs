/*
 * Wraps a FamilyGenerationAccountVersion for the UI, exposing its AccountVersionUid and showing
 * GetAccountVersionName as its display text.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.UI.Theme;

namespace Ixdalin.BT.RPS.UI.Application.Models;

public sealed class PanelAccountVersion : NotifyPropertyChangeBase
{
    public string AccountVersionUid => Source.AccountVersionUid;

    public FamilyGenerationAccountVersion Source { get; }

    public PanelAccountVersion(FamilyGenerationAccountVersion source)
    {
        Source = source;
    }

    public override string ToString()
    {
        return Source.GetAccountVersionName();
    }
}
