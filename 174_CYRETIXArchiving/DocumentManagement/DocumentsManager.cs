/*
 * Copies the documents referenced by an archive data tree from a remote document store into an
 * archive folder on disk, removes those documents from the store, and reads or deletes files in
 * that folder. Migration walks the document lists at the top level, on shipments, jobs,
 * declarations and NCTS movements. It fetches each stream through a document store client that is
 * created on first use and carries a credential built from a configured user, then writes the
 * stream under ArchiveDocumentRepository joined with the document's relative file name. Reads and
 * archive deletions locate files the same way. Reads take their metadata from the archive data
 * provider. ArchiveDocumentRepository should be set before any call: migration returns without
 * doing anything when it is empty, and archive deletion throws.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using CYRETIX.Archiving.ClientNotification;
using CYRETIX.Archiving.DataProvider.Contracts;
using CYRETIX.Archiving.DataProvider.Contracts.Model;
using CYRETIX.Archiving.ServiceInterface.Properties;
using CYRETIX.Archiving.ServiceModel.Types;
using CYRETIX.Common.FileSystem;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.DataContracts;

namespace CYRETIX.Archiving.ServiceInterface.DocumentManagement
{
    public class DocumentsManager : IDocumentsManager
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private IDocumentStoreServiceClient m_DocumentStoreService;

        private readonly IFileSystemFactory m_FileSystemFactory;
        private readonly ISequoiaDataProvider m_SequoiaDataProvider;

        private readonly IArchivesDataProvider m_ArchiveDataProvider;
        /// <summary>
        /// Root folder of the archive; every archived file path is this value combined with a
        /// document's RelativeFileName.
        /// </summary>
        public string ArchiveDocumentRepository { get; set; }

        /// <summary>
        /// Creates the client on first access and caches it, so the credential lookup runs once per
        /// manager. If SetCredential throws, the field stays null and the next access tries again.
        /// </summary>
        private IDocumentStoreServiceClient DocumentStoreService
        {
            get
            {
                if (m_DocumentStoreService != null) return m_DocumentStoreService;

                var documentStoreService = new DocumentStoreServiceClient("endPointDocumentStoreServiceNetTcp", m_DomainEntitiesProvider);
                SetCredential(documentStoreService);
                m_DocumentStoreService = documentStoreService;
                return m_DocumentStoreService;
            }
        }

        public DocumentsManager(IDomainEntitiesProvider domainEntitiesProvider, IFileSystemFactory fileSystemFactory, ISequoiaDataProvider sequoiaDataProvider, IArchivesDataProvider archiveDataProvider, IArchivingClientNotificationProcess archivingClientNotificationProcess)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_FileSystemFactory = fileSystemFactory;
            m_SequoiaDataProvider = sequoiaDataProvider;
            m_ArchiveDataProvider = archiveDataProvider;
        }

        /// <summary>
        /// Copies each document in the tree into the archive, in this order: top-level, then for
        /// each shipment its own documents, its jobs' and declarations' documents, and finally its
        /// NCTS movement documents. A document missing from the store is skipped. Any other fetch
        /// or write error stops the walk, and documents already copied stay on disk.
        /// </summary>
        public void MigrateSequoiaDocuments(ArchiveDataPoco archiveData)
        {
            Logger.Debug(x => x.Message("Calling MigrateSequoiaDocuments to migrate documents"));

            if (string.IsNullOrEmpty(ArchiveDocumentRepository))
            {
                Logger.Debug(x => x.Message("Archive Repository location is blank"));
                return;
            }

            Logger.Debug(x => x.Message("Archive Repository location is {0}", ArchiveDocumentRepository));
            if (archiveData.Documents != null)
            {
                CopyDocumentsToArchive(archiveData.Documents);
            }

            // The braces below only form a scope; returning here skips every shipment-level list
            // when Shipments is null.
            if (archiveData.Shipments == null) return;
            {
                foreach (var shipmentDataPoco in archiveData.Shipments)
                {
                    if (shipmentDataPoco.Documents != null)
                    {
                        CopyDocumentsToArchive(shipmentDataPoco.Documents);
                    }
                    if (shipmentDataPoco.Jobs != null)
                    {
                        foreach (var jobDataPoco in shipmentDataPoco.Jobs)
                        {
                            if (jobDataPoco.Documents != null)
                            {
                                CopyDocumentsToArchive(jobDataPoco.Documents);
                            }

                            if (jobDataPoco.Declarations == null) continue;
                            foreach (var declarationDataPoco in jobDataPoco.Declarations)
                            {
                                if (declarationDataPoco.Documents != null)
                                {
                                    CopyDocumentsToArchive(declarationDataPoco.Documents);
                                }
                            }
                        }
                    }

                    var nctsDocs = shipmentDataPoco.NctsMovement?.Documents;
                    if (nctsDocs != null)
                    {
                        CopyDocumentsToArchive(nctsDocs);
                    }
                }
            }
        }

        /// <summary>
        /// Fetches and writes documents one at a time, so a failure partway leaves the earlier ones
        /// written and the later ones untouched.
        /// </summary>
        private void CopyDocumentsToArchive(IList<DocumentMetaData> documents)
        {
            foreach (var documentMetaData in documents)
            {
                var doc = GetDocument(documentMetaData.DocumentId);
                if (doc == null) continue;
                AddDocument(documentMetaData, doc);
            }
        }

        /// <summary>
        /// Returns null only for a not-found fault from the store, which the caller treats as "skip
        /// this document". Every other exception is logged and rethrown.
        /// </summary>
        private Stream GetDocument(Guid documentId)
        {
            try
            {
                Logger.Debug(x => x.Message("Calling DocumentStoreService to GetDocument with document ID: [{0}]", documentId));
                return DocumentStoreService.GetDocument(m_DomainEntitiesProvider.MakeEntityIdentifier<IDocumentMetaData>(documentId));
            }
            catch (FaultException<DocumentNotFoundFault>)
            {
                Logger.Error(x => x.Message("Unable to copy document to the archive as it was not found on disk. Sequoia Document ID: [{0}]", documentId));
                return null;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected error occured whilst trying to get document with ID: [{0}]", documentId).Exception(ex));
                throw;
            }
        }

        /// <summary>
        /// Target path is ArchiveDocumentRepository combined with the relative file name, e.g. root
        /// "D:\Archive" and "2020\abc.pdf" give "D:\Archive\2020\abc.pdf".
        /// </summary>
        private void AddDocument(DocumentMetaData documentMetaData, Stream document)
        {
            var entryRelativePath = PathWrapper.Combine(ArchiveDocumentRepository, documentMetaData.RelativeFileName);
            var fileWrapper = m_FileSystemFactory.GetFileWrapper(entryRelativePath);
            try
            {
                Logger.Debug("Updating database");
                WriteFileToDisk(fileWrapper, document);
            }
            catch (IOException ex)
            {
                Logger.Error(x => x.Message("Unable to migrate Sequoia documents for the following reason").Exception(ex));
                throw;
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An unexpected exception occured when attempting to write to file {0}", fileWrapper.FullName).Exception(ex));
                // For a non-IO failure, any file at the target path is deleted so that no
                // partially written copy remains; this also removes a file that existed before the
                // call.
                if (fileWrapper.Exists)
                {
                    fileWrapper.Delete();
                }
                throw;
            }
        }

        /// <summary>
        /// Ensures the parent directory exists, then replaces or creates the file with the content
        /// of the stream, read from the stream's current position.
        /// </summary>
        private void WriteFileToDisk(IFileWrapper fileWrapper, Stream fileContent)
        {
            // The directory is taken as the full name minus its last 36 characters, the length of
            // a GUID in its default hyphenated format. For example, "D:\Archive\x\" followed by a
            // 36-character name leaves "D:\Archive\x\".
            var path = PathWrapper.GetFullPath(fileWrapper.FullName.Substring(0, fileWrapper.FullName.Length - Guid.NewGuid().ToString().Length));
            var directoryWrapper = m_FileSystemFactory.GetDirectoryWrapper(path);
            if (!directoryWrapper.Exists)
            {
                directoryWrapper.Create();
            }

            Logger.Debug(x => x.Message("Attempting to write to file {0}, at location {1}", fileWrapper.FullName, path));
            // An existing file is opened with Truncate so that old bytes beyond the new length are
            // not left behind; otherwise the file is created.
            if (fileWrapper.Exists)
            {
                using (var stream = fileWrapper.Open(FileMode.Truncate, FileAccess.ReadWrite))
                {
                    fileContent.CopyTo(stream);
                }
            }
            else
            {
                using (var stream = fileWrapper.Open(FileMode.OpenOrCreate, FileAccess.Write))
                {
                    fileContent.CopyTo(stream);
                }
            }
        }

        /// <summary>
        /// Looks up the configured user and copies its user and organisation IDs into a new
        /// credential on the client. Throws InvalidOperationException when the user is not found,
        /// and that exception surfaces from whichever call first touched DocumentStoreService.
        /// </summary>
        private void SetCredential(IDocumentStoreServiceClient documentStoreService)
        {
            ISequoiaUserData sequoiaUserData = m_SequoiaDataProvider.GetUserData(Settings.Default.SequoiaUsername);
            if (sequoiaUserData == null)
            {
                throw new InvalidOperationException($"Unable to retrieve User details for [{Settings.Default.SequoiaUsername}]");
            }

            ICredential credential = m_DomainEntitiesProvider.CreateSequoiaEntity<ICredential>();
            credential.UserId = sequoiaUserData.UserId;
            credential.OrganisationId = sequoiaUserData.OrganisationId;

            documentStoreService.Credential = credential;
        }

        /// <summary>
        /// Deletes from the document store every document ID collected from the tree. A failure on
        /// one ID is only logged as a warning and the loop moves on, so the method does not report
        /// partial failure.
        /// </summary>
        public void DeleteSequoiaDocuments(ArchiveDataPoco archiveData)
        {
            if (archiveData == null)
            {
                throw new NullReferenceException("Archive Data cannot be null");
            }

            // IDs are not de-duplicated, so a document listed at two levels is deleted twice and
            // the second attempt may fail and be logged.
            foreach (var documentToDelete in GetDocumentsToDelete(archiveData))
            {
                try
                {
                    DocumentStoreService.DeleteDocument(m_DomainEntitiesProvider.MakeEntityIdentifier<IDocumentMetaData>(documentToDelete), true, true);
                }
                catch (Exception ex)
                {
                    Logger.Warn(x => x.Message("An error occured when trying to delete document with ID: [{0}]", documentToDelete).Exception(ex));
                }
            }
        }

        /// <summary>
        /// Returns null when the archive has no metadata for the ID or the file is missing.
        /// Otherwise it returns an in-memory copy positioned at 0, so the file handle is closed
        /// before the caller reads.
        /// </summary>
        public Stream GetDocumentStream(Guid documentId)
        {
            Logger.Debug(x => x.Message("Fetching Document meta data from the archive for Document ID [{0}]", documentId));
            var metaData = m_ArchiveDataProvider.GetDocumentMetaData(documentId);
            if (metaData == null)
            {
                Logger.Warn(x => x.Message("No Document meta data found in the Archive for Document ID [{0}]", documentId));
                return null;
            }

            var entryRelativePath = PathWrapper.Combine(ArchiveDocumentRepository, metaData.RelativeFileName);
            var documentFileWrapper = m_FileSystemFactory.GetFileWrapper(entryRelativePath);
            if (!documentFileWrapper.Exists)
            {
                Logger.Warn(x => x.Message("Archived document should be here: [{0}] but no file found.", metaData.RelativeFileName));
                return null;
            }

            var document = new MemoryStream();
            using (var stream = documentFileWrapper.OpenRead())
            {
                stream.Position = 0;
                stream.CopyTo(document);
            }

            // Rewinds after the copy; without this the caller would start reading at the end and
            // see no data.
            document.Position = 0;

            return document;
        }

        /// <summary>
        /// Removes the listed files from the archive folder. A file that is already absent is
        /// logged and skipped rather than treated as an error.
        /// </summary>
        public void DeleteArchivedDocuments(IList<DocumentMetaData> documentsToDeleteFromDisk)
        {
            // Guard: the root must be non-empty and exist on disk, otherwise the relative names
            // would be resolved against the wrong location.
            if (string.IsNullOrEmpty(ArchiveDocumentRepository) || !m_FileSystemFactory.GetDirectoryWrapper(ArchiveDocumentRepository).Exists)
            {
                throw new InvalidOperationException("Archive Document Repository is not set or does not exist. Unable to proceed with Delete");
            }
            Logger.Debug(x => x.Message("About to delete {0} document(s) from the Archive repository [{1}]", documentsToDeleteFromDisk.Count, ArchiveDocumentRepository));

            foreach (var documentMetaData in documentsToDeleteFromDisk)
            {
                var documentFileWrapper = m_FileSystemFactory.GetFileWrapper(PathWrapper.Combine(ArchiveDocumentRepository, documentMetaData.RelativeFileName));
                if (documentFileWrapper.Exists)
                {
                    Logger.Debug(x => x.Message("Deleting file: [{0}]", documentFileWrapper.FullName));
                    documentFileWrapper.Delete();
                }
                else
                {
                    Logger.Warn(x => x.Message("Document [{0}] was not found on disk. Unable to delete document.", documentFileWrapper.FullName));
                }
            }
        }

        /// <summary>
        /// Collects document IDs in the order top-level, shipment, NCTS, job, declaration, and
        /// returns early once a level is empty. For example, shipments with jobs but no
        /// declarations return after the job IDs.
        /// </summary>
        private IList<Guid> GetDocumentsToDelete(ArchiveDataPoco archiveData)
        {
            var toDelete = new List<Guid>();

            if (archiveData.Documents != null)
            {
                toDelete.AddRange(archiveData.Documents.Select(x => x.DocumentId));
            }

            if (archiveData.Shipments == null) return toDelete;

                toDelete.AddRange(GetShipmentDocuments(archiveData));
                toDelete.AddRange(GetNctsDocuments(archiveData));

                // Flattens the jobs of all shipments into one list, leaving out shipments whose
                // Jobs is null or empty.
                var jobs = archiveData.Shipments.Where(x => x.Jobs != null && x.Jobs.Any()).SelectMany(y => y.Jobs).ToList();
                if (!jobs.Any())
                {
                    return toDelete;
                }

                toDelete.AddRange(GetJobDocuments(jobs));

                var declarations = jobs.Where(x => x.Declarations != null && x.Declarations.Any()).SelectMany(y => y.Declarations).ToList();
                if (!declarations.Any())
                {
                    return toDelete;
                }

                toDelete.AddRange(GetDeclarationDocuments(declarations));

            return toDelete;
        }

        /// <summary>
        /// Lazy query over shipments with a non-empty Documents list; AddRange in the caller runs
        /// it.
        /// </summary>
        private IEnumerable<Guid> GetShipmentDocuments(ArchiveDataPoco archiveData)
        {
            return archiveData.Shipments.Where(x => x.Documents != null && x.Documents.Any()).SelectMany(y => y.Documents.Select(z => z.DocumentId));
        }

        /// <summary>
        /// The null-conditional check skips shipments with no NCTS movement as well as movements
        /// with no documents.
        /// </summary>
        private IEnumerable<Guid> GetNctsDocuments(ArchiveDataPoco archiveData)
        {
            return archiveData.Shipments.Where(x => x.NctsMovement?.Documents != null && x.NctsMovement.Documents.Any()).SelectMany(y => y.NctsMovement.Documents.Select(z => z.DocumentId));
        }

        /// <summary>
        /// Takes the already-flattened jobs from GetDocumentsToDelete and yields the IDs of each
        /// job's documents.
        /// </summary>
        private IEnumerable<Guid> GetJobDocuments(List<JobDataPoco> jobs)
        {
            return jobs.Where(x => x.Documents != null && x.Documents.Any()).SelectMany(y => y.Documents.Select(z => z.DocumentId));
        }

        /// <summary>
        /// Takes declarations that have already been flattened across all jobs and yields their
        /// document IDs.
        /// </summary>
        private IEnumerable<Guid> GetDeclarationDocuments(List<DeclarationDataPoco> declarations)
        {
            return declarations.Where(x => x.Documents != null && x.Documents.Any()).SelectMany(y => y.Documents.Select(z => z.DocumentId));
        }
    }
}
