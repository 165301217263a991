/*
 * Supplies two option sets that share the same two resistor keys but show different fixed texts.
 */
namespace BRATEZA.PanelConfig.Common.Domain;

public class OptionSetDataResistor : IOptionSetData
{
    /// <summary>
    /// Each instance builds its own OptionSet objects here.
    /// </summary>
    public OptionSet[] Items { get; } =
    {
        new(["91392"], new[] {
            new OptionSetItem("RESISTOR_3K3", textOverride: "3k3/680 Ω"),
            new OptionSetItem("RESISTOR_3K9", textOverride: "3k9/820 Ω"),
        }),
        new(["91393"], new[] {
            new OptionSetItem("RESISTOR_3K3", textOverride: "3k3 Ω"),
            new OptionSetItem("RESISTOR_3K9", textOverride: "3k9 Ω"),
        }),
    };
}
