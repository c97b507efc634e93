using System.IO;
using System.Security.Cryptography.X509Certificates;

namespace CYRETIX.Common.IO
{
    public interface IPackageSigner
    {
        void Sign(string packageFile, string certificateFile, string password);
        bool VerifyPackageSignaturesAndCertificate(string packageFile, StoreLocation storeLocation, StoreName storeName, string serialNumber);
        bool VerifyPackageSignaturesAndCertificate(Stream packageStream, StoreLocation storeLocation, StoreName storeName, string serialNumber);

        /// <summary>
        /// Verifies that a package was signed with a certificate and the certificate used is 
        /// installed in the Trusted Publishers certificates store.
        /// </summary>
        /// <param name="packageFile"></param>
        /// <param name="certificate"></param>
        bool VerifySiginingCertificateIsInstalled(string packageFile, X509Certificate certificate);
    }
}
