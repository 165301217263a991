/*
 * Table-driven CRC-16 over byte arrays or streams, with bits taken least significant first. The
 * polynomial constructor builds a 256-entry lookup table. Both Compute overloads start from 0,
 * fold each byte in through that table and apply no final XOR, so they agree for the same bytes.
 */
using System.IO;
using System.Linq;

namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public class Crc16HashFunction : IHashFunction
    {
        public Crc16HashFunction() : this((ushort) Crc16Mode.Standard)
        {
        }

        public Crc16HashFunction(Crc16Mode mode) : this((ushort) mode)
        {
            _mode = mode;
        }

        public enum Crc16Mode : ushort
        {
            Standard = 0xA001, // Poly=0x8005
            CcittKermit = 0x8408
        }
        
        private readonly ushort[] _table;

        /// <summary>
        /// Each entry is the CRC of one byte value fed in bit by bit from its lowest bit. Entry 0
        /// is 0 for any polynomial, because neither crc nor the byte ever has bit 0 set.
        /// </summary>
        public Crc16HashFunction(ushort polynomial)
        {
            _table = Enumerable.Range(0, 256).Select(tableIndex =>
            {
                ushort crc = 0;
                var remainderByte = (ushort) tableIndex;

                for (byte i = 0; i < 8; ++i)
                {
                    if (((crc ^ remainderByte) & 1) != 0)
                    {
                        crc = (ushort) ((crc >> 1) ^ polynomial);
                    }
                    else
                    {
                        crc = (ushort) (crc >> 1);
                    }

                    remainderByte >>= 1;
                }

                return crc;
            }).ToArray();
        }

        private readonly Crc16Mode _mode = Crc16Mode.Standard;

        public Algorithm Algorithm => Algorithm.Crc16;

        /// <summary>
        /// The low byte of the running CRC XOR the input byte picks the table entry. An empty
        /// buffer yields 0, since Aggregate returns its seed.
        /// </summary>
        public ComputedHash Compute(byte[] buffer) =>
            new ComputedHash(this, buffer.Aggregate((ushort) 0,
                (current, bufferByte) => (ushort) ((current >> 8) ^
                                                   _table[(byte) (current ^ bufferByte)])));

        public ComputedHash Compute(Stream stream)
        {
            var crc = (ushort) 0;
            int bufferByte;

            while ((bufferByte = stream.ReadByte()) > -1)
            {
                var currentByte = (byte) bufferByte;
                crc = (ushort) ((crc >> 8) ^ _table[(byte) (crc ^ currentByte)]);
            }

            return new ComputedHash(this, crc);
        }
    }
}
