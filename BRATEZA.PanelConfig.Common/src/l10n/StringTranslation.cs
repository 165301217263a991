/*
 * Pairs a source string with an optional translation, and prints the translation when one is set.
 */
namespace BRATEZA.PanelConfig.Common.l10n
{
  public class StringTranslation
  {
    public StringTranslation(string source)
    {
      Source = source;
    }

    public string Source { get; }

    public string Translated { get; set; }

    public override string ToString()
    {
      // An empty Translated counts as unset.
      if (!string.IsNullOrEmpty(Translated))
        return Translated;

      return Source;
    }
  }
}
