/*
 * Signs an OPC package in place with a password-protected certificate file, and checks packages
 * against a Windows certificate store. Both verification paths go through GetVerifiedSigners,
 * which opens the package read-only, verifies every signature and returns the signer certificates,
 * with an empty list standing for any failure. Those signers are then looked up with IsInstalled,
 * which ZipPackageSigner also calls. A package passes only when it has at least one signer and
 * every signer matches the expected serial number or certificate and is installed in the store.
 * The stream overloads leave the stream where they found it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Security.Cryptography.X509Certificates;

namespace CYRETIX.Common.IO
{
    /// <summary>
    /// Signs and verifies packages (System.IO.Packaging) with the package digital signatures: a package is valid
    /// when every signature verifies and was made with the certificate of the given serial number that is installed
    /// in the given certificate store.
    /// </summary>
    public class PackageSigner : IPackageSigner
    {
        public void Sign(string packageFile, string certificateFile, string password)
        {
            // Loading with the password brings in the private key that signing needs.
            var certificate = new X509Certificate2(certificateFile, password);
            using (var package = Package.Open(packageFile, FileMode.Open, FileAccess.ReadWrite))
            {
                // Embedding the certificate in the signature part lets the verification methods
                // read each Signer straight from the package.
                var signatureManager = new PackageDigitalSignatureManager(package)
                {
                    CertificateOption = CertificateEmbeddingOption.InSignaturePart
                };

                // Every existing part is signed, together with the signature origin, its
                // relationship part and the package-level relationship part ("/" maps to
                // "/_rels/.rels"), so a change to any part or relationship breaks the signature.
                var partsToSign = new List<Uri>(package.GetParts().Select(part => part.Uri))
                {
                    PackUriHelper.GetRelationshipPartUri(signatureManager.SignatureOrigin),
                    signatureManager.SignatureOrigin,
                    PackUriHelper.GetRelationshipPartUri(new Uri("/", UriKind.RelativeOrAbsolute))
                };
                // The signature parts are written into the package, which is saved when the using
                // block disposes it.
                signatureManager.Sign(partsToSign, certificate);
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
            var signers = GetVerifiedSigners(packageStream);
            // The Count check matters because All is true on an empty list, so an unsigned package
            // or one that fails verification would otherwise pass; the serial number match ignores
            // case.
            return signers.Count > 0 && signers.All(signer =>
                string.Equals(signer.GetSerialNumberString(), serialNumber, StringComparison.OrdinalIgnoreCase) &&
                IsInstalled(signer, storeLocation, storeName));
        }

        public bool VerifySiginingCertificateIsInstalled(string packageFile, X509Certificate certificate)
        {
            using (var stream = new FileStream(packageFile, FileMode.Open, FileAccess.Read))
            {
                var signers = GetVerifiedSigners(stream);
                // The signer must equal the given certificate, and only
                // LocalMachine\TrustedPublisher is consulted.
                return signers.Count > 0 && signers.All(signer =>
                    signer.Equals(certificate) && IsInstalled(signer, StoreLocation.LocalMachine, StoreName.TrustedPublisher));
            }
        }

        /// <summary>The signing certificates of the package, or none when it is unsigned or a signature does not verify.</summary>
        private static List<X509Certificate> GetVerifiedSigners(Stream packageStream)
        {
            // The position is restored in the finally block, so the caller can read the stream
            // again after verification.
            var position = packageStream.Position;
            try
            {
                using (var package = Package.Open(packageStream, FileMode.Open, FileAccess.Read))
                {
                    var signatureManager = new PackageDigitalSignatureManager(package);
                    // VerifySignatures(false) checks every signature instead of stopping at the
                    // first failure, and anything other than Success rejects the whole package.
                    if (!signatureManager.IsSigned || signatureManager.VerifySignatures(false) != VerifyResult.Success)
                    {
                        return new List<X509Certificate>();
                    }
                    return signatureManager.Signatures.Select(signature => signature.Signer).ToList();
                }
            }
            finally
            {
                packageStream.Position = position;
            }
        }

        /// <summary>
        /// This is internal so that ZipPackageSigner can use the same store lookup.
        /// </summary>
        internal static bool IsInstalled(X509Certificate certificate, StoreLocation storeLocation, StoreName storeName)
        {
            var store = new X509Store(storeName, storeLocation);
            try
            {
                // With OpenExistingOnly, a store that does not exist throws
                // CryptographicException, which is caught below and turned into false.
                store.Open(OpenFlags.ReadOnly | OpenFlags.OpenExistingOnly);
                // X509Certificate.Equals compares issuer and serial number, so a reissued
                // certificate with the same pair also counts as installed.
                return store.Certificates.Cast<X509Certificate>().Any(installed => installed.Equals(certificate));
            }
            catch (System.Security.Cryptography.CryptographicException)
            {
                return false;
            }
            finally
            {
                store.Close();
            }
        }
    }
}
