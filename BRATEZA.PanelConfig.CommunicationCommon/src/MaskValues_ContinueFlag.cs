/*
 * Masks for the top bit, 0x80; ResetContinueFlag is its complement, 0x7F, for clearing it.
 */
using System;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
    public enum MaskValues_ContinueFlag : byte
    {
        GetContinueFlag = 0x80,
        SetContinueFlag = GetContinueFlag,
        ResetContinueFlag =unchecked((Byte)~SetContinueFlag)
    }
}
