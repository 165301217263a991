using System.Text.RegularExpressions;

namespace BRATEZA.PanelConfig.Common.Domain;

/// <summary>
/// extract the reusable core logic for checking if a given string matches the pattern used to identify placeholders
/// </summary>
public static class PropertyHelper
{
    /// <summary>
    /// Checks if the given string matches the pattern of a placeholder.
    /// </summary>
    /// <param name="input">string input</param>
    public static bool IsPropertyPlaceHolder(string input)
    {
        // Null, empty and whitespace input is never a placeholder. The pattern is
        // case-insensitive, so "PP" and "Sp" both match.
        return !string.IsNullOrWhiteSpace(input) && _propertyPlaceHolder.IsMatch(input);
    }

    /// <summary>
    /// Only the rr form must be the whole string, with an optional $ or % then rr and exactly five
    /// digits. The pp and optional-$ sp forms need only start the text.
    /// </summary>
    private static readonly Regex _propertyPlaceHolder =
        new("^([\\$%]?rr\\d{5}$|pp|\\$?sp)", RegexOptions.IgnoreCase | RegexOptions.Compiled);
}
