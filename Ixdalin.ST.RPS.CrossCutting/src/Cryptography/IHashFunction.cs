/*
 * Contract for one hash algorithm that computes a ComputedHash from a byte array or a stream.
 */
using System.IO;

namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public interface IHashFunction
    {
        Algorithm Algorithm { get; }

        ComputedHash Compute(byte[] buffer);

        ComputedHash Compute(Stream stream);
    }
}
