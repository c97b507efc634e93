/*
 * Imports a signed standing data package into the database. ProcessFile copies the incoming stream
 * into memory and verifies the package signature against certificates in the local machine's
 * trusted publisher store. It then opens the data as a zip and lets DatabaseImportEngine pull each
 * table's rows through a ZipSourceDataProvider. After the import it publishes a message asking for
 * the entire lookup cache to be invalidated, so cached lookups pick up the new data.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.IO;
using CYRETIX.Common.IO.Zip;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.LongRunningProcessHostingService.Proxies;
using CYRETIX.Sequoia.ReferenceDataDeploy.Import;
using CYRETIX.Sequoia.Common.Domain.Events;
using Ionic.Zip;

namespace CYRETIX.Sequoia.LongRunningProcessHostingService.StandingDataDownload
{
    public class StandingDataUpdater
    {
        private readonly IPublisherServiceProxy m_PublisherServiceProxy;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(typeof(StandingDataUpdater));

        public StandingDataUpdater(IPublisherServiceProxy publisherServiceProxy)
        {
            m_PublisherServiceProxy = publisherServiceProxy;
        }

        public void ProcessFile(Stream stream)
        {
            Check.PropertyNotNull(stream, "stream");
            // The data is buffered into a seekable MemoryStream because it is read twice, once for
            // verification and once by the zip reader, and the source stream may not support
            // rewinding.
            using (var zipFileStream = new MemoryStream())
            {
                //Buffering the stream so we can verify signature
                stream.CopyTo(zipFileStream);
                zipFileStream.Position = 0;

                Logger.Debug(x=>x.Message("Validating zip file stream"));
                ValidateZipFile(zipFileStream);

                // Verification moved the position, so it is reset to the start before the zip
                // reader opens the buffer.
                zipFileStream.Position = 0; //Readjusting so we can open it
                using (ZipFile zipFile = ZipFile.Read(zipFileStream))
                {
                    var importEngine = new DatabaseImportEngine();
                    importEngine.ImportEngineBehavior = new ImportEngineBehavior {ExitOnError = true, IgnoreForeignKeyConstraint = true};
                    var zipSourceDataProvider = new ZipSourceDataProvider(zipFile);

                    // Uses the SequoiaDatabase connection string from the application config; an
                    // exception from the import skips cache invalidation and propagates to the
                    // caller, so the stored version stays unchanged.
                    importEngine.ImportData(ConfigurationManager.ConnectionStrings["SequoiaDatabase"].ConnectionString, zipSourceDataProvider);
                    ClearLookupCache();
                }
            }
        }

        /// <summary>
        /// An exception from verification is treated like a failed check, so in either case the
        /// caller sees one InvalidOperationException and nothing is imported.
        /// </summary>
        private static void ValidateZipFile(MemoryStream zipFileStream)
        {
            bool result;
            try
            {
                IPackageSigner packageSigner = new ZipPackageSigner();
                result = packageSigner.VerifyPackageSignaturesAndCertificate(
                   zipFileStream, StoreLocation.LocalMachine, StoreName.TrustedPublisher,
                    "9bec484e3a477fbc40aba2efc577e245");
            }
            catch (Exception ex)
            {
                Logger.Error(x=>x.Message("Error occured when verifying signature").Exception(ex));
                result = false;
            }
            if (!result)
            {
                Logger.Error("Zip file signature failed to be verified");
                throw new InvalidOperationException("Zip file signature failed to be verified");
            }
        }

        private void ClearLookupCache()
        {
            string xmlMessage = Utilities.SerializeObjectToXml(new InvalidateCacheArgs());
            // Broadcasts a serialized, default-constructed InvalidateCacheArgs on the multicast
            // channel.
            m_PublisherServiceProxy.PublishMessage("multicast", "InvalidateEntireLookupCache", xmlMessage);
        }
    }
}
