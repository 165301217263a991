/*
 * Keeps one block of compressed input and a copy of that block's decompressed output. Every output
 * byte is also written straight to the target stream, while the copy lets back references read
 * earlier bytes of the same block.
 */
using System.IO;

namespace Ixdalin.ST.RPS.CrossCutting.IO.WinPara
{
    public class WinParaBuffer
    {
        /// <summary>
        /// The length of the input block is 4096
        /// </summary>
        private const uint BufferLenght = 4096;

        private readonly Stream _stream;

        /// <summary>
        /// ResetOutputBuffer replaces this array at each block, so copies reach only bytes written
        /// since the reset. One block may produce at most 4097 bytes.
        /// </summary>
        private byte[] _outputBufferCopy = new byte[BufferLenght + 1];

        private readonly byte[] _inputBuffer = new byte[BufferLenght + 1];

        private uint _outputCount;

        public WinParaBuffer(Stream outputStream)
        {
            _stream = outputStream;
        }

        public uint GetCurrentIndex()
        {
            return _outputCount;
        }

        public byte[] GetInputBuffer()
        {
            return _inputBuffer;
        }

        public long GetBufferSize()
        {
            // This is the length of the whole output stream, so the stream must support Length, as
            // seekable streams do.
            return _stream.Length;
        }

        public void WriteByte(byte value)
        {
            if (_outputCount >= _outputBufferCopy.Length)
            {
                throw new WinParaException(WinParaException.ErrorType.DecompressionError);
            }

            _outputBufferCopy[_outputCount] = value;
            _outputCount++;
            // Save value to the stream buffer
            _stream.WriteByte(value);
        }

        public void ResetOutputBuffer()
        {
            _outputCount = 0;
            _outputBufferCopy = new byte[BufferLenght + 1];
        }

        public void CopyBytes(uint sourceIndex, uint counter)
        {
            // Reading sourceIndex + i while WriteByte appends lets a copy overlap its own output
            // and repeat a short pattern. A source at or past the current count is rejected.
            if (counter > 0 && sourceIndex >= _outputCount)
            {
                throw new WinParaException(WinParaException.ErrorType.DecompressionError);
            }

            for (uint i = 0; i < counter; i++)
            {
                WriteByte(_outputBufferCopy[sourceIndex + i]);
            }
        }

        public void FillInputBuffer(Stream inputStream, ushort length)
        {
            if (length > _inputBuffer.Length)
            {
                throw new WinParaException(WinParaException.ErrorType.DecompressionError);
            }

            for (ushort i = 0; i < length; i++)
            {
                // At end of stream ReadByte returns -1, which the cast stores as 0xFF.
                _inputBuffer[i] = (byte)inputStream.ReadByte();
            }
        }
    }
}
