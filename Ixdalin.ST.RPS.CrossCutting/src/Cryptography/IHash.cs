/*
 * Hash value contract: an algorithm tag, stored bytes, hex renderings, and equality against
 * hashes, hex strings and byte arrays.
 */
using System;

namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public interface IHash : IEquatable<IHash>, IEquatable<string>, IEquatable<byte[]>
    {
        Algorithm Algorithm { get; }

        string AsString();

        byte[] AsBinary();

        string AsText();

        byte[] AsBinaryRepresentation();
    }
}
