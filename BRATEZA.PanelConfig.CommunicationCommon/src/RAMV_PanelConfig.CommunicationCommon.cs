/*
 * Two small types: a holder for a message-type byte (with a constant for the panel-info request)
 * and a map from message-number bytes to configuration nodes. The map is built lazily on the first
 * AddEntry, so lookups and removals before that return null or do nothing.
 */
namespace BRATEZA.PanelConfig.CommunicationCommon
{
    public class CMessageType
    {
        /// <summary>Transfer tool message that asks a panel for its configuration information</summary>
        public const byte GETPANELINFO = 8;

        public byte MessageType { get; }

        public CMessageType(byte iMessageType)
        {
            MessageType = iMessageType;
        }

        public CMessageType(CMessageType oMessageType)
            : this(oMessageType.MessageType)
        {

        }

        public override string ToString()
        {
            // Gives the byte in decimal, so GETPANELINFO prints as "8".
            return MessageType.ToString();
        }
    }

    public class CNodeMsgNoMap
    {
        /// <summary>
        /// Keyed by boxed byte and kept sorted by it; stays null until the first AddEntry.
        /// </summary>
        private System.Collections.SortedList m_oNodeMsgNoMap;

        public CNodeMsgNoMap()
        {
            m_oNodeMsgNoMap = null;
        }

        private void CreateDataStructure()
        {
            if (m_oNodeMsgNoMap == null)
            {
                m_oNodeMsgNoMap = new System.Collections.SortedList();
            }
        }

        public void AddEntry(byte iMsgNo, BRATEZA.PanelConfig.Common.IConfigurationNode oNode)
        {
            CreateDataStructure();
            // A repeated message number replaces the earlier node, since SortedList.Add throws on
            // a duplicate key.
            if (m_oNodeMsgNoMap.ContainsKey(iMsgNo))
            {
                m_oNodeMsgNoMap[iMsgNo] = oNode;
                return;
            }

            m_oNodeMsgNoMap.Add(iMsgNo, oNode);
        }

        public void RemoveEntry(byte iMsgNo)
        {
            m_oNodeMsgNoMap?.Remove(iMsgNo);
        }

        public BRATEZA.PanelConfig.Common.IConfigurationNode GetNode(byte iMsgNo)
        {
            BRATEZA.PanelConfig.Common.IConfigurationNode oNodeRet = null;
            // Returns null both before any entry is added and for an unmapped number.
            if ((m_oNodeMsgNoMap != null) && (m_oNodeMsgNoMap.ContainsKey(iMsgNo)))
            {
                oNodeRet = (BRATEZA.PanelConfig.Common.IConfigurationNode)m_oNodeMsgNoMap[iMsgNo];
            }

            return oNodeRet;
        }
    }
}
