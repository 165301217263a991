/*
 * Hash value tagged Md5; bytes or hex text pass to Hash unchanged.
 */
namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public class Md5Hash : Hash
    {
        public Md5Hash(byte[] binaryData) : base(binaryData)
        {
        }

        public Md5Hash(string hashData) : base(hashData)
        {
        }

        public override Algorithm Algorithm => Algorithm.Md5;
    }
}
