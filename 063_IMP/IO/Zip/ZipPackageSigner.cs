using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Security.Cryptography.Pkcs;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using Ionic.Zip;

namespace CYRETIX.Common.IO.Zip
{
    /// <summary>
    /// Signs and verifies zip archives: the archive holds a detached PKCS#7 signature (entry <see cref="SignatureEntryName"/>)
    /// over the SHA-256 digests of all its other entries. An archive is valid when that signature verifies and was made
    /// with the certificate of the given serial number that is installed in the given certificate store.
    /// </summary>
    public class ZipPackageSigner : IPackageSigner
    {
        public const string SignatureEntryName = "Signature.p7s";

        public void Sign(string packageFile, string certificateFile, string password)
        {
            var certificate = new X509Certificate2(certificateFile, password);
            using (var zip = ZipFile.Read(packageFile))
            {
                var signedContent = new SignedCms(new ContentInfo(ComputeManifest(zip)), true);
                signedContent.ComputeSignature(new CmsSigner(certificate));
                zip.UpdateEntry(SignatureEntryName, signedContent.Encode());
                zip.Save();
            }
        }

        public bool VerifyPackageSignaturesAndCertificate(string packageFile, StoreLocation storeLocation, StoreName storeName, string serialNumber)
        {
            using (var stream = new FileStream(packageFile, FileMode.Open, FileAccess.Read))
            {
                return VerifyPackageSignaturesAndCertificate(stream, storeLocation, storeName, serialNumber);
            }
        }

        public bool VerifyPackageSignaturesAndCertificate(Stream packageStream, StoreLocation storeLocation, StoreName storeName, string serialNumber)
        {
            var signer = GetVerifiedSigner(packageStream);
            return signer != null
                   && string.Equals(signer.SerialNumber, serialNumber, StringComparison.OrdinalIgnoreCase)
                   && PackageSigner.IsInstalled(signer, storeLocation, storeName);
        }

        public bool VerifySiginingCertificateIsInstalled(string packageFile, X509Certificate certificate)
        {
            using (var stream = new FileStream(packageFile, FileMode.Open, FileAccess.Read))
            {
                var signer = GetVerifiedSigner(stream);
                return signer != null && signer.Equals(certificate)
                       && PackageSigner.IsInstalled(signer, StoreLocation.LocalMachine, StoreName.TrustedPublisher);
            }
        }

        /// <summary>The certificate the archive was signed with, or null when it is unsigned or its signature does not verify.</summary>
        private static X509Certificate2 GetVerifiedSigner(Stream packageStream)
        {
            var position = packageStream.Position;
            try
            {
                using (var zip = ZipFile.Read(packageStream))
                {
                    var signatureEntry = zip[SignatureEntryName];
                    if (signatureEntry == null)
                    {
                        return null;
                    }

                    var signedContent = new SignedCms(new ContentInfo(ComputeManifest(zip)), true);
                    signedContent.Decode(ReadEntry(signatureEntry));
                    signedContent.CheckSignature(true);
                    return signedContent.SignerInfos.Count == 1 ? signedContent.SignerInfos[0].Certificate : null;
                }
            }
            catch (CryptographicException)
            {
                return null;
            }
            finally
            {
                packageStream.Position = position;
            }
        }

        /// <summary>One line per entry (but the signature), in name order: the entry name and the SHA-256 digest of its content.</summary>
        private static byte[] ComputeManifest(ZipFile zip)
        {
            var manifest = new StringBuilder();
            using (var sha256 = SHA256.Create())
            {
                foreach (var entry in zip.Entries.Where(e => !e.IsDirectory && e.FileName != SignatureEntryName)
                                                 .OrderBy(e => e.FileName, StringComparer.Ordinal))
                {
                    manifest.Append(entry.FileName).Append(':')
                            .Append(Convert.ToBase64String(sha256.ComputeHash(ReadEntry(entry)))).Append('\n');
                }
            }
            return Encoding.UTF8.GetBytes(manifest.ToString());
        }

        private static byte[] ReadEntry(ZipEntry entry)
        {
            using (var content = new MemoryStream())
            {
                entry.Extract(content);
                return content.ToArray();
            }
        }
    }
}
