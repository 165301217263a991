using System.Collections;
using BRATEZA.PanelConfig.CommunicationCommon;
using Xunit;

namespace Communication.Tests
{
    /// <summary>
    /// 016 message framing: a reply is serialised as the 4-byte header (type | 0x80, sequence
    /// number, big-endian body length) and its body, and a receiver fed those bytes one at a time
    /// reads the same header, status and fields back.
    /// </summary>
    public class FramingTests
    {
        [Fact]
        public void ReplySerialisedAndParsedBack()
        {
            var sent = new CMessageObject();
            sent.NewMessage(new CMessageType(3));
            sent.m_oMessage.Add((byte)0x85);                // continue flag + status 5
            CMessageRules.AddValue(sent.m_oMessage, 70000u);
            CMessageRules.AddValue(sent.m_oMessage, "Ab");
            sent.MessageHeader.IsReply = true;
            sent.MessageHeader.SequenceNumber = 9;
            sent.MessageHeader.Length = (ushort)sent.m_oMessage.Count;

            var bytes = new byte[sent.TotalBufferLength];
            sent.Serialize(bytes);
            Assert.Equal(new byte[] { 0x83, 9, 0, 11, 0x85, 0, 1, 0x11, 0x70, 0, 4, 0, (byte)'A', 0, (byte)'b' }, bytes);

            var received = new CMessageObject();
            foreach (var b in bytes)
            {
                Assert.True(received.AddByte(b, null));
            }
            Assert.False(received.AddByte(0x01, null));   // the message is complete
            Assert.True(received.MessageHeader.IsReply);
            Assert.Equal(3, received.MessageHeader.MessageType.MessageType);
            Assert.Equal(9, received.MessageHeader.SequenceNumber);
            Assert.True(received.IsContinueFlagSet);
            Assert.Equal(5, received.StatusType);

            var rules = new CMessageRules(received, null);
            uint number = 0;
            string text = null;
            int offset = rules.GetUnSignedLong(ref number, 1);
            offset = rules.GetString(ref text, offset);
            Assert.Equal(70000u, number);
            Assert.Equal("Ab", text);
            Assert.Equal(received.m_oMessage.Count, offset);
            // Reading past the body gives a negative offset (readers loop until one comes).
            Assert.True(rules.GetString(ref text, offset) < 0);
        }
    }
}
