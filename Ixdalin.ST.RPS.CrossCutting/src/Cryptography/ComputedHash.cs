using System;

namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    /// <summary>
    /// The result of a hash function: the digest bytes with the algorithm that made them. CRC
    /// values are kept as their little-endian bytes, so their display form reads as the number.
    /// </summary>
    public class ComputedHash : IHash
    {
        private readonly IHash _hash;

        public ComputedHash(IHashFunction function, byte[] digest)
        {
            Function = function;
            _hash = Hash.Create(function.Algorithm, digest);
        }

        public ComputedHash(IHashFunction function, ushort checksum) : this(function, BitConverter.GetBytes(checksum))
        {
        }

        public ComputedHash(IHashFunction function, uint checksum) : this(function, BitConverter.GetBytes(checksum))
        {
        }

        public IHashFunction Function { get; }

        public Algorithm Algorithm => _hash.Algorithm;

        /// <summary>
        /// The first two digest bytes as a number: the CRC16 value for a CRC16 hash.
        /// </summary>
        public ushort GetUnsignedShort() => BitConverter.ToUInt16(AsBinary(), 0);

        /// <summary>
        /// The first four digest bytes as a number: the CRC32 value for a CRC32 hash.
        /// </summary>
        public uint GetUnsignedInteger() => BitConverter.ToUInt32(AsBinary(), 0);

        public string AsString() => _hash.AsString();

        public byte[] AsBinary() => _hash.AsBinary();

        public string AsText() => _hash.AsText();

        public byte[] AsBinaryRepresentation() => _hash.AsBinaryRepresentation();

        public bool Equals(IHash other) => _hash.Equals(other);

        public bool Equals(string other) => _hash.Equals(other);

        public bool Equals(byte[] other) => _hash.Equals(other);

        public override bool Equals(object obj) => obj is IHash other && Equals(other);

        public override int GetHashCode() => AsString().GetHashCode();

        public override string ToString() => AsString();
    }
}
