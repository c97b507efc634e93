using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using CYRETIX.Common.IO.Zip;
using CYRETIX.Common.Logging;

namespace CYRETIX.Sequoia.Client.Launcher
{
    /// <summary>
    ///     This class is responsible for verifying the digital signature of a zip file.
    /// </summary>
    public class ZipFileSignatureVerifier
    {
        /// <summary>
        ///     The logging service.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        ///     tells us if the zip file is signed and verified
        /// </summary>
        /// <param name="zipFileStream">zip file stream</param>
        /// <returns>true if signed and valid; otherwise false</returns>
        public bool Verify(Stream zipFileStream)
        {
            Logger.Debug("Verifying zip file stream is signed...");
            var manager = new ZipPackageSigner();
            var result = false;
            try
            {
                zipFileStream.Position = 0;
                result = manager.VerifyPackageSignaturesAndCertificate(
                    zipFileStream,
                    StoreLocation.LocalMachine,
                    StoreName.TrustedPublisher,
                    "9bec484e3a477fbc40aba2efc577e245");
                zipFileStream.Position = 0;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("Error while verifying zip file signature").Exception(ex));
                result = false; // assume this means that the signature cannot be verified.
            }
            Logger.Debug(x => x.Message("Package signature is {0}", result ? "valid" : "invalid"));
            return result;
        }
    }
}
