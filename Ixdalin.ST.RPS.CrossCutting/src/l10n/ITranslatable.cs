/*
 * Supplies the string that should be translated for this object.
 */
namespace Ixdalin.ST.RPS.CrossCutting.l10n
{
    public interface ITranslatable
    {
        string GetTranslateCandidate();
    }
}
