/*
 * Expands a block-based compressed stream into an output stream, using WinParaBuffer to hold each
 * block's input and a copy of that block's output. Each block starts with a two-byte length, and a
 * zero length ends the stream. Inside a block, 16-bit flag words mark each item: a clear bit is
 * one literal byte, and a set bit starts a token that either repeats one byte or copies earlier
 * output of the same block. Timeout and size limits are checked before each block.
 */
using System;
using System.Text;
using System.IO;

namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara
{
    public static class DecompressPar
    {
        private const byte BytesToRead = 2;
        private const byte ReferenceBytes = 4;

        public const string WesternEuropeanIso = "iso-8859-1";

        /// <summary>
        ///     Verifies if the current node message is compressed.
        /// </summary>
        /// <param name="inputStream">The byte array to check.</param>
        /// <returns>True if compressed; otherwise, false.</returns>
        public static bool IsCompressed(Stream inputStream)
        {
            byte[] message = new byte[5];
            // Rewinding makes the check independent of earlier reads, and it leaves the stream
            // just after the five header bytes.
            inputStream.Position = 0;
            inputStream.Read(message, 0, 5);
            return Encoding.GetEncoding(WesternEuropeanIso).GetString(message) == "CPPAR";
        }

        public static void Decompress(Stream inputStream, Stream outputBuffer, long timeoutMs, long maxStreamSize)
        {
            WinParaBuffer buffer = new WinParaBuffer(outputBuffer);
            DateTime endTime = DateTime.UtcNow;
            endTime = endTime.AddMilliseconds(timeoutMs);
            // This holds a tick count compared with DateTime.UtcNow.Ticks. It is tested once per
            // block, so one slow block is not interrupted.
            long endTimeMs = endTime.Ticks;
            long oldWriteBufferSize = 0;

            while (true)
            {
                // Check timeout function
                endTime = DateTime.UtcNow;
                if (endTime.Ticks > endTimeMs)
                {
                    throw new WinParaException(WinParaException.ErrorType.FileDecompressTimeOut);
                }

                // Check if buffer max size has been exceeded.
                if (oldWriteBufferSize > maxStreamSize)
                {
                    throw new WinParaException(WinParaException.ErrorType.BufferLimitExceeded);
                }

                // We reset the output stream buffer
                buffer.ResetOutputBuffer();

                // Get length of block
                byte[] length = new byte[BytesToRead];
                inputStream.Read(length, 0, BytesToRead);
                // The length uses the platform's byte order; on little-endian hardware the bytes
                // 0x00 0x10 give 4096.
                ushort counter = BitConverter.ToUInt16(length, 0);

                // Real length of block. Last block length has to be 0.
                if (counter == 0)
                {
                    return;
                }

                //Get Block
                buffer.FillInputBuffer(inputStream, counter);

                int controlByte = 0; // A byte having bits used as flags
                byte[] content = buffer.GetInputBuffer();
                int i = 0;
                ushort flags = 0;

                while (i < counter)
                {
                    // read a new control word if necessary
                    if ((controlByte >>= 1) == 0)
                    {
                        if (i + 1 >= content.Length)
                        {
                            throw new WinParaException(WinParaException.ErrorType.DecompressionError);
                        }

                        flags = BitConverter.ToUInt16(content, i);
                        controlByte = 1 << 15;
                        i += 2;
                    }

                    if ((flags & controlByte) == 0)
                    {
                        buffer.WriteByte(ReadContent(content, i));
                        i++;
                    }
                    else
                    {
                        // The high nibble selects the token kind and the low nibble holds part of
                        // a count or offset. For example, 0x52 gives kind 5 and low nibble 2.
                        ushort flagCopy = (ushort)(ReadContent(content, i) >> 4 & 15);
                        ushort counterCopy = (ushort)(ReadContent(content, i) & 15);
                        i++;

                        switch (flagCopy)
                        {
                            // A short run writes the following byte (low nibble + 3) times, which
                            // is 3 to 18 bytes. i then steps past that byte once.
                            case 0:
                                counterCopy += 3;
                                for (int j = 0; j < counterCopy; j++)
                                {
                                    buffer.WriteByte(ReadContent(content, i));
                                }
                                i++;
                                break;
                            // In a long run, the next byte supplies bits 4 and up, plus 19, so the
                            // length is at least 19. The byte after that is the one repeated.
                            case 1:
                                counterCopy = (ushort)(counterCopy + (ushort)(ReadContent(content, i) << 4));
                                i++;
                                counterCopy += 19;
                                for (int j = 0; j < counterCopy; j++)
                                {
                                    buffer.WriteByte(ReadContent(content, i));
                                }
                                i++;
                                break;
                            // The offset is (low nibble + 3 + (next byte << 4)) and the length is
                            // the following byte + 16. For low nibble 2 and next byte 1, the copy
                            // starts 21 bytes back.
                            case 2:
                                {
                                    int sourceIndex = counterCopy + 3;
                                    sourceIndex += ReadContent(content, i) << 4;
                                    i++;
                                    counterCopy = ReadContent(content, i);
                                    i++;
                                    counterCopy += 16;
                                    buffer.CopyBytes((uint)(buffer.GetCurrentIndex() - sourceIndex), counterCopy);
                                    break;
                                }
                            // Kinds 3 to 15 copy as many bytes as the kind, using case 2's offset
                            // rule; 0x52 then 0x00 copies 5 bytes from 5 back. An offset beyond
                            // the output so far wraps in the uint cast, and CopyBytes rejects it.
                            default:
                                {
                                    int sourceIndex = counterCopy + 3;
                                    sourceIndex += ReadContent(content, i) << 4;
                                    i++;
                                    buffer.CopyBytes((uint)(buffer.GetCurrentIndex() - sourceIndex), flagCopy);
                                    break;
                                }
                        }

                        // We save the current buffer size value, to avoid calculating it in the if condition
                        oldWriteBufferSize = buffer.GetBufferSize();
                    }
                }
            }
        }

        /// <summary>
        /// Tokens that run past the array raise DecompressionError rather than
        /// IndexOutOfRangeException.
        /// </summary>
        private static byte ReadContent(byte[] content, int index)
        {
            if (index < 0 || index >= content.Length)
            {
                throw new WinParaException(WinParaException.ErrorType.DecompressionError);
            }

            return content[index];
        }
    }
}
