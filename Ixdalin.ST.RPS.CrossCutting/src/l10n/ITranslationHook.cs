/*
 * Transforms a source string with format arguments before translation.
 */
namespace Ixdalin.ST.RPS.CrossCutting.l10n
{
    public interface ITranslationHook
    {
        string PreTranslate(string source, params object[] args);
    }
}
