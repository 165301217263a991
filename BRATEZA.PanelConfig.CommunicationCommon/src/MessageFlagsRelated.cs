/*
 * Both flags equal 0x80, the same top bit used by the continue and reply masks.
 */
using System;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
    public enum MessageFlagsRelated : byte
    {
        Reply=(Byte)MaskValues_ReplyType.GetReplyType,
        Continue=(Byte)MaskValues_ContinueFlag.GetContinueFlag

        
    }
} 
