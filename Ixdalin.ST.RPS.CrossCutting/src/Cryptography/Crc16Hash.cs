/*
 * CRC-16 hash value stored in reverse byte order relative to its hex text. AsBinaryRepresentation
 * undoes the reversal, so AsString and AsText print the text order.
 */
using System;
using System.Linq;

namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public class Crc16Hash : Hash
    {
        public Crc16Hash(byte[] binaryData) : base(binaryData)
        {
        }

        public Crc16Hash(string hashData) : base(ReverseByteOrder(hashData))
        {
        }

        private static string ReverseByteOrder(string hashData)
        {
            if (hashData == null || hashData.Length % 2 != 0)
                return hashData;
            // For example, "abcd" becomes "cdab" and is stored as [0xcd, 0xab]; AsString reverses
            // this back and prints "abcd". Null or odd-length input is passed on unreversed.
            return string.Concat(Enumerable.Range(0, hashData.Length / 2).Reverse().Select(i => hashData.Substring(i * 2, 2)));
        }

        public override byte[] AsBinaryRepresentation()
        {
            return Enumerable.Reverse(BinaryData).ToArray();
        }

        public override Algorithm Algorithm => Algorithm.Crc16;
    }
}
