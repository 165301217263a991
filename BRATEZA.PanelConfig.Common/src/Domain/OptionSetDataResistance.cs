/*
 * Supplies a single option set of sixteen resistance choices, each key paired with a fixed display
 * text.
 */
namespace BRATEZA.PanelConfig.Common.Domain;

public class OptionSetDataResistance : IOptionSetData
{
    /// <summary>
    /// Every instance returns the same static OptionSet object, which is already initialised when
    /// this instance initializer runs.
    /// </summary>
    public OptionSet[] Items { get; } =
    {
        _resistanceOptionSet,
    };

    /// <summary>
    /// Every item has a text override, so GetText returns it without any translator; with Order
    /// never set, all priorities are 0, the stable descending sort keeps declared order, and
    /// ToLegacyEnum gives "OHM_2,OHM_2_5,...;2 Ω,2.5 Ω,...".
    /// </summary>
    private static readonly OptionSet _resistanceOptionSet =
        new(
            ["91367"],
            new[]
            {
                new OptionSetItem("OHM_2", textOverride: "2 Ω"),
                new OptionSetItem("OHM_2_5", textOverride: "2.5 Ω"),
                new OptionSetItem("OHM_3", textOverride: "3 Ω"),
                new OptionSetItem("OHM_3_5", textOverride: "3.5 Ω"),
                new OptionSetItem("OHM_4", textOverride: "4 Ω"),
                new OptionSetItem("OHM_4_5", textOverride: "4.5 Ω"),
                new OptionSetItem("OHM_5", textOverride: "5 Ω"),
                new OptionSetItem("OHM_6", textOverride: "6 Ω"),
                new OptionSetItem("OHM_7", textOverride: "7 Ω"),
                new OptionSetItem("OHM_8", textOverride: "8 Ω"),
                new OptionSetItem("OHM_9", textOverride: "9 Ω"),
                new OptionSetItem("OHM_10", textOverride: "10 Ω"),
                new OptionSetItem("OHM_13", textOverride: "13 Ω"),
                new OptionSetItem("OHM_17", textOverride: "17 Ω"),
                new OptionSetItem("OHM_26", textOverride: "26 Ω"),
                new OptionSetItem("OHM_50", textOverride: "50 Ω"),
            }
        );
}
