/*
 * Hash value with no known algorithm. Hash.Create returns it for Unknown and for any unmatched
 * enum value.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public class GenericHash : Hash
    {
        public GenericHash(byte[] binaryData) : base(binaryData)
        {
        }

        public GenericHash(string hashData) : base(hashData)
        {
        }

        public override Algorithm Algorithm => Algorithm.Unknown;
    }
}
