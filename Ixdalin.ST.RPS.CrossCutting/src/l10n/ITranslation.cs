namespace Ixdalin.ST.RPS.CrossCutting.l10n
{
    public interface ITranslation
    {
        /// <summary>
        /// The translated text of the source (a text key), formatted with the arguments; the source
        /// itself when no catalog knows it.
        /// </summary>
        string GetString(string source, params object[] args);

        string GetString(ITranslatable source, params object[] args);
    }
}
