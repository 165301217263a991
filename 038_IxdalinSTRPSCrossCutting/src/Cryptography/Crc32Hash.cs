using System;
using System.Linq;

namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public class Crc32Hash : Hash
    {
        public Crc32Hash(byte[] binaryData) : base(binaryData)
        {
        }

        public Crc32Hash(string hashData) : base(hashData)
        {
        }

        public override byte[] AsBinaryRepresentation()
        {
            // Bytes are reversed for display in the same way as the 16-bit CRC.
            return Enumerable.Reverse(BinaryData).ToArray();
        }

        public override Algorithm Algorithm => Algorithm.Crc32;
    }
}
