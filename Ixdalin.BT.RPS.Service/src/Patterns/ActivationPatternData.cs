using Ixdalin.BT.RPS.Domain.Schema;

namespace Ixdalin.BT.RPS.Service.Patterns;

/// <summary>
/// One activation pattern offered for a notification circuit, with whether it may be chosen. Enabled
/// stays null until a rule decides; only an explicit false blocks the pattern.
/// </summary>
public class ActivationPatternData
{
    public ActivationPatternData(ActivationPattern value)
    {
        Value = value;
    }

    public ActivationPattern Value { get; }

    public bool? Enabled { get; private set; }

    public void SetState(bool enabled)
    {
        Enabled = enabled;
    }
}
