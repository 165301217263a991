/*
 * Checks NAC group membership in two ways: whether one NAC can join a group, or whether several
 * nodes can be assigned given the nodes already assigned. Both checks return a
 * NacGroupValidationResult code.
 */
namespace BRATEZA.PanelConfig.Common.UI.Domain;

using System.Collections.Generic;

using BRATEZA.PanelConfig.Common.UI.Domain.Validation;

public interface INacGroupValidation
{
    NacGroupValidationResult CanBeAddedTo(IConfigurationNode nac, IConfigurationNode nacGroup);

    NacGroupValidationResult CanBeAssignedTo(
        IConfigurationNode[] nodes,
        IConfigurationNode nacGroup,
        IList<IConfigurationNode> assignedNodes);
}
