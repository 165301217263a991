/*
 * CRC-32 hash value stored in reverse byte order relative to its hex text.
 */
using System;
using System.Linq;

namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public class Crc32Hash : Hash
    {
        public Crc32Hash(byte[] binaryData) : base(binaryData)
        {
        }

        /// <summary>
        /// Parses the text through the private constructor, then stores the reversed bytes. For
        /// example, "01020304" is stored as [04, 03, 02, 01], and AsString prints "01020304" again.
        /// </summary>
        public Crc32Hash(string hashData) : base(new Crc32Hash(hashData, true).AsBinaryRepresentation())
        {
        }

        // Holds the bytes in display order, so that AsBinaryRepresentation yields the stored order.
        private Crc32Hash(string hashData, bool displayOrder) : base(hashData)
        {
        }

        public override byte[] AsBinaryRepresentation()
        {
            return Enumerable.Reverse(BinaryData).ToArray();
        }

        public override Algorithm Algorithm => Algorithm.Crc32;
    }
}
