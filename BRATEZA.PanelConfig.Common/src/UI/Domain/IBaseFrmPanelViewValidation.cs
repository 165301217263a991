/*
 * Validates a node against a branch node, and also exposes the inherited Note text.
 */
namespace BRATEZA.PanelConfig.Common.UI.Domain;

public interface IBaseFrmPanelViewValidation : IValidationNote
{
    bool ValidateNodeList(IDefaultConfigurationNode node, IConfigurationNode branchNode);
}
