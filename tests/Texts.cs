using System.Collections.Generic;
using Ixdalin.ST.RPS.CrossCutting.l10n;

/// <summary>
/// The language of a test, for the resource ids whose texts (property names) no text table in the
/// codebase gives: the texts given by id; any other text is its id, as without a catalog.
/// </summary>
internal sealed class Texts : ITranslation
{
    private readonly Dictionary<string, string> m_oTexts;

    public Texts(Dictionary<string, string> texts) => m_oTexts = texts;

    public string GetString(string source, params object[] args) => source != null && m_oTexts.TryGetValue(source, out var text) ? text : source;

    public string GetString(ITranslatable source, params object[] args) => source?.ToString();
}
