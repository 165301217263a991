/*
 * Base contract exposing a Note string; three validation interfaces here inherit it.
 */
namespace BRATEZA.PanelConfig.Common.UI.Domain;

public interface IValidationNote
{
    string Note { get; }
}
