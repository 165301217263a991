/*
 * Combinable drag-and-drop action flags. All is 15, and NotAllowed sets only the top two bits.
 */
namespace BRATEZA.PanelConfig.Common.UI;

using System;

[Flags]
public enum DragDropEffectsExtended
{
    None = 0,

    Add = 1 << 0,

    Move = 1 << 1,

    Replace = 1 << 2,

    Remove = 1 << 3,
    All = Add | Move | Replace | Remove,

    NotAllowed = 3 << 30,
}
