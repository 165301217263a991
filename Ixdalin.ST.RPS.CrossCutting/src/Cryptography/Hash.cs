/*
 * Base for hash values that hold a byte array, built from raw bytes or hex text. Subclasses fix
 * the Algorithm and may override AsBinaryRepresentation to change the byte order used for text.
 * AsBinary and the byte comparisons use the stored order. Create maps an Algorithm to the matching
 * subclass.
 */
using System;
using System.Linq;
using System.Text;

namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public abstract class Hash : IHash
    {
        internal Hash(byte[] binaryData)
        {
            BinaryData = binaryData;
        }

        internal Hash(string hashData)
        {
            BinaryData = FromHexString(hashData);
        }

        public abstract Algorithm Algorithm { get; }

        protected byte[] BinaryData { get; }

        /// <summary>
        /// Needs an equal Algorithm as well as equal stored bytes, so a Sha256 hash and a
        /// GenericHash with the same bytes are not equal.
        /// </summary>
        public bool Equals(IHash other) =>
            other != null && Algorithm == other.Algorithm && AsBinary().SequenceEqual(other.AsBinary());

        /// <summary>
        /// Compares against AsString ignoring case. For example, "AB12" matches stored bytes [0xab,
        /// 0x12] when no order override applies.
        /// </summary>
        public bool Equals(string other) => other != null &&
                                            string.Equals(AsString(), other, StringComparison.OrdinalIgnoreCase);

        public bool Equals(byte[] other) => other != null && AsBinary().SequenceEqual(other);

        public string AsString()
        {
            var result = new StringBuilder();

            // Writes two lowercase hex digits per byte. For example, [0x0a, 0xff] gives "0aff",
            // and AsText gives "0a:ff".
            foreach (var value in AsBinaryRepresentation())
            {
                result.Append(value.ToString("x2"));
            }

            return result.ToString();
        }

        public byte[] AsBinary()
        {
            return BinaryData;
        }

        public string AsText()
        {
            var result = new StringBuilder();

            var binaryData = AsBinaryRepresentation();
            
            for (var i = 0; i < binaryData.Length; i++)
            {
                if (i > 0)
                {
                    result.Append(':');
                }

                result.Append(binaryData[i].ToString("x2"));
            }

            return result.ToString();
        }

        public virtual byte[] AsBinaryRepresentation()
        {
            return BinaryData;
        }

        public override string ToString()
        {
            return AsString();
        }

        public static IHash Create(Algorithm algorithm, byte[] byteData)
        {
            switch (algorithm)
            {
                case Algorithm.Sha256:
                    return new Sha256Hash(byteData);
                case Algorithm.Sha384:
                    return new Sha384Hash(byteData);
                case Algorithm.Sha512:
                    return new Sha512Hash(byteData);
                case Algorithm.Md5:
                    return new Md5Hash(byteData);
                case Algorithm.Crc32:
                    return new Crc32Hash(byteData);
                case Algorithm.Crc16:
                    return new Crc16Hash(byteData);
                case Algorithm.Sha1:
                    return new Sha1Hash(byteData);
                // Unknown and any unmatched value fall back to GenericHash. The CRC16 alias shares
                // the Crc16 case.
                default:
                    return new GenericHash(byteData);
            }
        }

        protected static byte[] FromHexString(string hexString)
        {
            // Reads two characters at each even index in base 16, in either case. For example,
            // "0aFF" gives [0x0a, 0xff], and an empty string gives an empty array. An odd length
            // makes the last Substring throw.
            return Enumerable.Range(0, hexString.Length).Where(x => x % 2 == 0)
                .Select(x => Convert.ToByte(hexString.Substring(x, 2), 16)).ToArray();
        }
    }
}
