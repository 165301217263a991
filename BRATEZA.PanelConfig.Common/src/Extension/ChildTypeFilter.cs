/*
 * Bit flags for filtering child nodes, with SubNode as 1 and Hidden as 2, so both can be set
 * together.
 */
namespace BRATEZA.PanelConfig.Common.Extension;

using System;

[Flags]
public enum ChildTypeFilter
{
    SubNode = 1 << 0,

    Hidden = 1 << 1,
}
