/*
 * Supplies one option set with two keys and no text overrides.
 */
namespace BRATEZA.PanelConfig.Common.Domain;

public class OptionSetDataStandardType : IOptionSetData
{
    public OptionSet[] Items { get; } =
    {
        _standardType,
    };

    private static readonly OptionSet _standardType =
        new(
            ["91000"],
            new[]
            {
                "ST_YES",
                "ST_NO",
            });
}
