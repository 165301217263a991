/*
 * Validates auto-detection for a panel node, and inherits a Note string from IValidationNote.
 */
namespace BRATEZA.PanelConfig.Common.UI.Domain;

public interface IAutoDetectionValidation : IValidationNote
{
    bool ValidateAutoDetection(IConfigurationNode panelNode);
}
