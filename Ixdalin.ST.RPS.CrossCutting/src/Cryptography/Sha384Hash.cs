/*
 * Hash value tagged Sha384; raw bytes or hex text pass to the Hash base unchanged.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public class Sha384Hash : Hash
    {
        public Sha384Hash(byte[] binaryData) : base(binaryData)
        {
        }

        public Sha384Hash(string hashData) : base(hashData)
        {
        }

        public override Algorithm Algorithm => Algorithm.Sha384;
    }
}
