/*
 * Reply masks on the same top bit, 0x80; ResetReply is the complement, 0x7F.
 */
using System;

namespace BRATEZA.PanelConfig.CommunicationCommon
{
    public enum MaskValues_ReplyType : byte
    {
        GetReplyType  = (Byte)0x80,
        SetReply =(Byte)GetReplyType,
        ResetReply =  unchecked((Byte)~SetReply)
    }
    
}
