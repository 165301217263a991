/*
 * Contract for computing a ComputedHash with a chosen Algorithm from bytes, a stream, or a string
 * with optional encoding. It also chains a string onto an existing computed hash.
 */
using System.IO;
using System.Text;

namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public interface IHashCompute
    {
        ComputedHash ComputeHash(Algorithm algorithm, byte[] buffer);

        ComputedHash ComputeHash(Algorithm algorithm, Stream stream);

        ComputedHash ComputeHash(Algorithm algorithm, string input);

        ComputedHash ComputeHash(Algorithm algorithm, string input, Encoding encoding);

        ComputedHash Chain(ComputedHash hash, string input);
    }
}
