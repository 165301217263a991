/*
 * Validates an array of inserted nodes, and checks whether a single node can be added to a branch
 * node.
 */
namespace BRATEZA.PanelConfig.Common.UI.Domain;

public interface IInsertDialogValidation : IValidationNote
{
    bool ValidateInsertedNodes(IDefaultConfigurationNode[] nodes);

    bool CanNodeBeAdded(IDefaultConfigurationNode node, IConfigurationNode branchNode);
}
