using Ixdalin.ST.RPS.CrossCutting.l10n;

namespace BRATEZA.PanelConfig.Common.Domain
{
    /// <summary>
    /// Something with a fixed name and a translated display name.
    /// </summary>
    public interface INamed
    {
        string GetName();

        string GetDisplayName(ITranslation translation);
    }
}
