/*
 * Fetches the stored document behind a piece of CDS document metadata from the document store
 * service, writes it into a new folder under the temp directory and starts it with Process.Start.
 * OpenDocumentFromMetaData drives the flow. SetFileName builds and checks the target path and
 * stores it in m_FileName, and WriteFile then reads that field, so the two must run in that order.
 * Each failure along the way is logged and shown to the user as an alert rather than rethrown.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Customs.CDS.Properties;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.DataContracts;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DocumentUpload
{
    internal class DocumentFileManager : IDocumentFileManager
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IDocumentStoreServiceClient m_DocumentStoreService;
        private readonly IMessageBoxService m_MessageBoxService;
        private readonly IFileSystemFactory m_FileSystemFactory;
        /// <summary>
        /// Set by SetFileName and read by the next WriteFile; it holds only the path of the most
        /// recent open.
        /// </summary>
        private string m_FileName;
        /// <summary>
        /// DeclaringType here resolves to DocumentFileManager, so log entries are tagged with this
        /// class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public DocumentFileManager(IDomainEntitiesProvider domainEntitiesProvider, IServiceClientFactory serviceClientFactory, IMessageBoxService messageBoxService, IFileSystemFactory fileSystemFactory)
        {
            // The service client is resolved once here and reused for every open.
            m_DocumentStoreService = serviceClientFactory.GetServiceClient<IDocumentStoreServiceClient>();
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_MessageBoxService = messageBoxService;
            m_FileSystemFactory = fileSystemFactory;
        }

        #region IDocumentFileManager Members

        /// <summary>
        /// The store lookup uses DocumentId, not Id. A null stream and a DocumentNotFoundFault both
        /// end in the same retrieve-failure alert.
        /// </summary>
        public void OpenDocumentFromMetaData(FileUploadViewObject fileUploadViewObject)
        {
            var documentMetaData = fileUploadViewObject.WrappedEntity;
            if (!documentMetaData.DocumentId.HasValue)
            {
                Logger.Debug(x => x.Message("No document ID found for Cds Document Meta Data matching ID: [{0}]", documentMetaData.Id));
                return;
            }

            IEntityIdentifier identifier;
            Stream reportDocument;
            // Catch order matters, because the general Exception handler must come last. That
            // handler also receives the InvalidOperationException thrown by SetFileName and shows
            // the generic open-failure alert.
            try
            {
                identifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDocumentMetaData>(documentMetaData.DocumentId.Value);
                Logger.Debug(x => x.Message("Calling DocumentStoreService to GetDocument with document ID: [{0}]", documentMetaData.Id));
                reportDocument = m_DocumentStoreService.GetDocument(identifier);
                if (reportDocument == null)
                {
                    Logger.Debug(x => x.Message("No document found with ID [{0}]", documentMetaData.DocumentId));
                    m_MessageBoxService.Alert(Resources.RetrieveDocumentFailureCaption, Resources.RetrieveDocumentFailureMessage, Resources.RetrieveDocumentFailureText);

                    return;
                }
                SetFileName(documentMetaData);
                string filepath = WriteFile(reportDocument);

                Logger.Debug(x => x.Message("Opening report document"));
                Process.Start(filepath);
            }
            catch (FaultException<DocumentNotFoundFault>)
            {
                Logger.Debug(x => x.Message("No document found with ID [{0}]", documentMetaData.DocumentId));
                m_MessageBoxService.Alert(Resources.RetrieveDocumentFailureCaption, Resources.RetrieveDocumentFailureMessage, Resources.RetrieveDocumentFailureText);
            }
            catch (IOException ex)
            {
                  // IOExceptions, for example from WriteFile, are reported with the in-use alert
                  // instead of the generic one.
                  Logger.Error(x => x.Message("An unexpected error occured whilst trying to open report with ID: [{0}]", documentMetaData.Id).Exception(ex));
                  m_MessageBoxService.Alert(Resources.DocumentFailureCaption, Resources.DocumentFailureInUseMessage, Resources.DocumentFailureInUseText);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to open report with ID: [{0}]", documentMetaData.Id).Exception(ex));
                m_MessageBoxService.Alert(Resources.OpenDocumentCaption, Resources.OpenDocumentFailureMessage, Resources.DocumentFailureText);
            }
        }

        /// <summary>
        /// Copies the stream from its current position to the end into m_FileName and returns that
        /// same path, so SetFileName must have run first.
        /// </summary>
        private string WriteFile(Stream reportDocumentToWrite)
        {
            IFileWrapper output = m_FileSystemFactory.GetFileWrapper(m_FileName);

            // Any existing file is removed so that writing starts from an empty path.
            if (output.Exists)
            {
                output.Delete();
            }

            using (Stream reportFile = output.OpenWrite())
            {
                reportDocumentToWrite.CopyTo(reportFile);
            }
            return m_FileName;
        }

        /// <summary>
        /// Builds a path of the form temp\Sequoia Documents\random\name, creating both folders if
        /// they are missing, and stores it in m_FileName. The name comes from Filename after
        /// ChangeExtension with FileType, cut down to its last path segment.
        /// </summary>
        private void SetFileName(ICdsDocumentMetaData documentMetaData)
        {
            IDirectoryWrapper dir = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(PathWrapper.GetTempPath(), "Sequoia Documents"));
            if (!dir.Exists)
            {
                dir.Create();
            }

            IDirectoryWrapper rndDir = m_FileSystemFactory.GetDirectoryWrapper(PathWrapper.Combine(dir.FullName, PathWrapper.GetRandomFileName()));
            if (!rndDir.Exists)
            {
                rndDir.Create();
            }
            // For example, if the changed name were "..\docs\invoice.pdf", Path.GetFileName keeps
            // only "invoice.pdf".
            string fileName = Path.GetFileName(PathWrapper.ChangeExtension(documentMetaData.Filename, documentMetaData.FileType));
            // An empty result, such as from a name ending in a separator, stops the open here.
            if (string.IsNullOrEmpty(fileName))
            {
                throw new InvalidOperationException("Unable to determine a file name for the document");
            }

            // The fully resolved path must sit directly inside the random folder. The comparison
            // ignores case and any trailing separator on the folder; otherwise the open is
            // aborted.
            string fullPath = Path.GetFullPath(PathWrapper.Combine(rndDir.FullName, fileName));
            string baseDirectory = Path.GetFullPath(rndDir.FullName).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar);
            if (!string.Equals(Path.GetDirectoryName(fullPath), baseDirectory, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidOperationException("The document file name does not resolve to a file in the document folder");
            }

            m_FileName = PathWrapper.Combine(rndDir.FullName, fileName);
        }

        #endregion
    }
}
