using Ixdalin.BT.RPS.Domain;
using Ixdalin.BT.RPS.Domain.Interface;
using Ixdalin.ST.RPS.CrossCutting.l10n;

namespace BRATEZA.PanelConfig.Common.Domain;

/// <summary>
/// !!!do not modify this code unnecessarily!!!
/// integration tests using export to xml for catchrun/browserun
/// depend on these attributes and attribute order as much as the client
/// </summary>
public class OptionSetItem : IOrderable
{
    public string Key { get; }

    public string TranslationKey { get; }

    public string TextOverride { get; }

    public int Order { get; }

    /// <summary>
    /// A blank or whitespace translation key is stored as null, so GetText falls back to Key.
    /// </summary>
    public OptionSetItem(string key, string translationKey = null, string textOverride = null)
    {
        this.Key = key;
        this.TranslationKey = string.IsNullOrWhiteSpace(translationKey) ? null : translationKey;
        this.TextOverride = textOverride;
    }

    public int GetPriority()
    {
        // Order is never set in the constructor, so it is always 0. Sorting on priority therefore
        // keeps the declared order, since LINQ's ordering is stable.
        return Order;
    }

    public string GetText(ITranslation translation, ISiTypeTranslator siTypeTranslator)
    {
        // An override wins over both translation sources, even for keys that have a translation.
        if (!string.IsNullOrWhiteSpace(TextOverride))
        {
            return TextOverride;
        }

        var textKey = TranslationKey ?? Key;
        // A null Key with no translation key throws here, because only an empty key is handled.
        if (textKey.Length < 1)
        {
            return string.Empty;
        }

        // SI type names are checked before general translations. Null translators are tolerated,
        // and with both null the result is null.
        if (siTypeTranslator?.SiTypes?.TryGetValue(textKey, out var ret) == true)
        {
            return ret;
        }

        return translation?.GetString(textKey);
    }
}
