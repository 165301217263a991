/*
 * Loads an X.509 certificate from a file path on first use and exposes its thumbprint as a SHA-1
 * hash value. The first Thumbprint read imports the file and caches the certificate for later
 * reads.
 */
using System.Security.Cryptography.X509Certificates;

namespace Ixdalin.ST.RPS.CrossCutting.Cryptography
{
    public class CertificateInfo
    {
        private readonly string _filePath;

        private X509Certificate2 _certificate;

        public CertificateInfo(string filePath)
        {
            _filePath = filePath;
        }

        private X509Certificate2 GetCertificate()
        {
            if (_certificate != null)
            {
                return _certificate;
            }

            try
            {
                _certificate = new X509Certificate2();
                _certificate.Import(_filePath);

                return _certificate;
            }
            catch
            {
                // Clearing the cache before rethrowing makes the next Thumbprint read try the
                // import again.
                _certificate = null;
                throw;
            }
        }

        public static string[] SupportedFileExtensions { get; } = { "crt", "cer" };

        public IHash Thumbprint => new Sha1Hash(GetCertificate().Thumbprint);
    }
}
