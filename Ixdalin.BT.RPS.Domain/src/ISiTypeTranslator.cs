namespace Ixdalin.BT.RPS.Domain
{
    /// <summary>
    /// Turns a stored enumeration value (e.g. an MP_SI_* security item type) into its display text.
    /// </summary>
    public interface ISiTypeTranslator
    {
        string GetDisplayValue(string value);

        /// <summary>
        /// The display text of each SI type value (option set items read their texts from it).
        /// </summary>
        System.Collections.Generic.IReadOnlyDictionary<string, string> SiTypes { get; }
    }
}
