/*
 * Lets a control report whether it is validated, and raises an event carrying the new error text.
 */
namespace BRATEZA.PanelConfig.Common.UI.Dialog.Control;

using System;

public interface IUiRequiresValidation
{
    bool IsValidated { get; }

    event EventHandler<string> ErrorChanged;
}
