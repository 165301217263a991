/*
 * Wraps a FamilyGeneration for display in the UI, exposing its Name and using that name as its
 * string form.
 */
using Ixdalin.BT.RPS.Domain.Data;
using Ixdalin.BT.RPS.UI.Theme;

namespace Ixdalin.BT.RPS.UI.Application.Models;

public sealed class Panel : NotifyPropertyChangeBase
{
    public string Name => Source.Name;

    public FamilyGeneration Source { get; }

    public Panel(FamilyGeneration source)
    {
        Source = source;
    }

    public override string ToString()
    {
        return Name;
    }
}
