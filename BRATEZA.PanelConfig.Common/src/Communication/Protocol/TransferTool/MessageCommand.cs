namespace BRATEZA.PanelConfig.Common.Communication.Protocol.TransferTool
{
    /// <summary>
    /// Defines a command message.
    /// </summary>
    public class MessageCommand : MessageBase
    {
        #region Public Constructors

        /// <summary>
        /// Message Command Constructor
        /// </summary>
        /// <param name="messageTypeId"></param>
        public MessageCommand(MessageTypeId messageTypeId)
            : base(messageTypeId)
        {
        }

        /// <summary>
        /// Message Command Constructor
        /// </summary>
        /// <param name="messageTypeId"></param>
        /// <param name="sequenceNumber"></param>
        public MessageCommand(MessageTypeId messageTypeId, byte sequenceNumber)
            : base(messageTypeId, sequenceNumber)
        {
        }

        /// <summary>
        /// Message Command Constructor
        /// </summary>
        /// <param name="reply"></param>
        /// <param name="messageTypeId"></param>
        /// <param name="sequenceNumber"></param>
        public MessageCommand(bool reply, MessageTypeId messageTypeId, byte sequenceNumber)
            : base(reply, messageTypeId, sequenceNumber)
        {
        }

        /// <summary>
        /// Message Command Constructor
        /// </summary>
        /// <param name="messageTypeCode"></param>
        public MessageCommand(byte messageTypeCode)
            : base(messageTypeCode)
        {
        }

        /// <summary>
        /// Message Command Constructor
        /// </summary>
        /// <param name="messageTypeCode"></param>
        /// <param name="sequenceNumber"></param>
        public MessageCommand(byte messageTypeCode, byte sequenceNumber)
            : base(messageTypeCode, sequenceNumber)
        {
        }

        /// <summary>
        /// Message Command Constructor
        /// </summary>
        /// <param name="reply"></param>
        /// <param name="messageTypeCode"></param>
        /// <param name="sequenceNumber"></param>
        public MessageCommand(bool reply, byte messageTypeCode, byte sequenceNumber)
            : base(reply, messageTypeCode, sequenceNumber)
        {
        }

        /// <summary>
        /// Message Command Constructor
        /// </summary>
        public MessageCommand()
        {
        }
        #endregion
    }
}
