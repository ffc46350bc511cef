/*
 * Collects the current user's personal certificates that carry the qualified statements extension,
 * opening the store read-only and closing it once they are gathered.
 */
using System.Security.Cryptography.X509Certificates;

namespace Rallaro.Common
{
    public static class Helpers
    {
        /// <summary>
        /// OID of the qualified certificate statements extension (RFC 3739).
        /// </summary>
        private const string QualifiedStatementsOid = "1.3.6.1.5.5.7.1.3";

        /// <summary>
        /// The qualified certificates of the current user's personal store.
        /// </summary>
        public static X509Certificate2Collection GetQualifiedCertificates()
        {
            var qualified = new X509Certificate2Collection();
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);
            store.Open(OpenFlags.ReadOnly);
            try
            {
                foreach (X509Certificate2 certificate in store.Certificates)
                {
                    // The Extensions indexer gives null when a certificate has no extension with
                    // that OID, so only certificates that carry it are added.
                    if (certificate.Extensions[QualifiedStatementsOid] != null)
                    {
                        qualified.Add(certificate);
                    }
                }
            }
            finally
            {
                // Closing in finally releases the store even when enumerating it throws.
                store.Close();
            }
            return qualified;
        }
    }
}
