namespace CYRETIX.Sequoia.CdsDeclarationService.Impl
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.CdsDeclarationService.Model;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
    using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;

    /// <summary>
    /// Document Uploads implementation.
    /// </summary>
    public class DocumentUploadsImpl
    {
        /// <summary>
        /// Single static context for logging.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly ICdsDeclarationDataProvider m_DataProvider;
        private readonly IEntityLinkingServiceClient m_EntityLinkingServiceClient;
        private readonly IDocumentStoreServiceClient m_DocumentStore;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Constructor for document uploads.
        /// </summary>
        /// <param name="dataProvider">CDS declarations data provider.</param>
        /// <param name="entityLinkingServiceClient">Client to the EntityLinkingService.</param>
        /// <param name="documentStore">Document store client.</param>
        /// <param name="domainEntitiesProvider">Domain Entities Provider.</param>
        public DocumentUploadsImpl(ICdsDeclarationDataProvider dataProvider, IEntityLinkingServiceClient entityLinkingServiceClient, IDocumentStoreServiceClient documentStore, IDomainEntitiesProvider domainEntitiesProvider)
        {
            this.m_DataProvider = dataProvider;
            this.m_EntityLinkingServiceClient = entityLinkingServiceClient;
            this.m_DocumentStore = documentStore;
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        /// <summary>
        /// Gets a list of CDS Document Uploads.
        /// </summary>
        /// <param name="declarationIdentifier">CDS Declaration identifier</param>
        /// <returns>A list of CDS document meta data dto</returns>
        /// <remarks>
        /// CDS Declaration may be linked to an importer job - but document uploads using Either the declaration or job Id should be returned.
        /// </remarks>
        internal IList<CdsDocumentMetaDataDto> GetCdsDocumentUploads(IEntityIdentifier declarationIdentifier)
        {
            Logger.Debug(x => x.Message("Invoking document store to Get Document Meta Data"));
            IEnumerable<IDocumentMetaData> documents = this.m_DocumentStore.GetDocumentMetaData(this.GetAssociatedEntityIdentifiers(declarationIdentifier)).Where(x => new[] { ".pdf", ".png", ".txt", ".jpeg" }.Contains(x.DocumentType));
            Logger.Debug(x => x.Message("Invoking data provider to fetch a list of CDS Upload documents"));

            var dataCdsDocuments = this.m_DataProvider.GetCdsDocumentUploads(declarationIdentifier.Id).Select(x => x.ToDomain(this.m_DomainEntitiesProvider)).ToList();
            
            IList<ICdsDocumentMetaData> cdsDocumentMetaData = new List<ICdsDocumentMetaData>();
            foreach (IDocumentMetaData documentMetaData in documents)
            {
                ICdsDocumentMetaData data = dataCdsDocuments.FirstOrDefault(x => x.DocumentId == documentMetaData.Id);
                if (data != null)
                {
                    // Document found in both placed
                    data.Key = documentMetaData.Key;
                    data.IsUserDocument = documentMetaData.UserDocument;
                    cdsDocumentMetaData.Add(data);
                }
                else
                {
                    ICdsDocumentMetaData newDocument = this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDocumentMetaData>();
                    newDocument.Key = documentMetaData.Key;
                    newDocument.Filename = documentMetaData.OriginalFileName;
                    newDocument.DocumentId = documentMetaData.Id;
                    newDocument.FileType = documentMetaData.DocumentType;
                    newDocument.IsUserDocument = documentMetaData.UserDocument;
                    newDocument.Status = CdsDocumentUploadStatusEnum.SubmissionRequested;

                    cdsDocumentMetaData.Add(newDocument);
                }
            }

            var unmappedDocuments = dataCdsDocuments.Except(cdsDocumentMetaData);
            foreach (var unmappedDocument in unmappedDocuments)
            {
                unmappedDocument.Key = declarationIdentifier.Id;
                unmappedDocument.IsUserDocument = true;
                cdsDocumentMetaData.Add(unmappedDocument);
            }

            return cdsDocumentMetaData.Select(x => x.ToDto()).ToList();
        }

        /// <summary>
        /// Gets a collection of identifier associated with a Declaration Id. This method returns the Declaration id, and a job Id if the declaration is linked.
        /// It is possible that the same job contains multiple declaration files.
        /// </summary>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        /// <returns>A collection of entity identifiers.</returns>
        private IList<IEntityIdentifier> GetAssociatedEntityIdentifiers(IEntityIdentifier declarationIdentifier)
        {
            IList<IEntityIdentifier> entityIdentifiers = new List<IEntityIdentifier> { declarationIdentifier };

            Logger.Debug(x => x.Message("Invoking Entity Linking service to see if declaration matching ID:[{0}] is linked to a job", declarationIdentifier.Id));
            var linkedJobIdentifier = this.m_EntityLinkingServiceClient.GetJobLinkedToCdsDeclaration(declarationIdentifier);

            if (linkedJobIdentifier != null)
            {
                Logger.Debug(x => x.Message("Found job matching ID: [{0}] linked to declaration matching ID: [{1}]", linkedJobIdentifier.Id, declarationIdentifier.Id));
                entityIdentifiers.Add(linkedJobIdentifier);
            }

            return entityIdentifiers;
        }

        /// <summary>
        /// Gets the CDS document meta data data using the incoming request. There may be more than 1 document with the same filename,
        /// so we try and locate the one with the same filename AND Upload filename. In some cases the users will overwrite a document.
        /// </summary>
        /// <param name="requestFileName">File name in the incoming request</param>
        /// <param name="uploads">A list of stored uploaded CDS documents</param>
        /// <returns>An instance of ICdsDocumentMetaDataData</returns>
        private ICdsDocumentMetaDataData GetCdsDocumentToUpdate(string requestFileName, IList<ICdsDocumentMetaDataData> uploads)
        {
            foreach (var upload in uploads)
            {
                if (!string.IsNullOrEmpty(upload.UploadFilename) && upload.UploadFilename.Equals(requestFileName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return upload;
                }
            }

            foreach (var upload in uploads)
            {
                if (upload.Filename.Equals(requestFileName, StringComparison.InvariantCultureIgnoreCase))
                {
                    return upload;
                }
            }

            return null;
        }

        /// <summary>
        /// Updated the <see cref="CdsDocumentUploadData"/> from the notification.
        /// </summary>
        /// <param name="request">Request to update the declaration upload.</param>
        /// <param name="declarationIdentifier">The declaration identifier.</param>
        /// <returns>True for successfull update</returns>
        internal bool UpdateDocumentUploadStatus(UpdateDocumentUploadStatusRequest request, IEntityIdentifier declarationIdentifier)
        {
            var uploads = this.m_DataProvider.GetCdsDocumentUploads(declarationIdentifier.Id);

            var doc = this.GetCdsDocumentToUpdate(request.FileName, uploads);
            if (doc != null)
            {
                // Found document - - we can continue.
                doc.Status = (int)request.UploadStatus;
                doc.UploadReference = request.UploadReference;
                doc.StatusDate = request.StatusDate;
            }
            else
            {
                // There were no documents in the data base with the same filename
                IDocumentMetaData documentMetaData = this.m_DocumentStore.GetDocumentMetaData(this.GetAssociatedEntityIdentifiers(declarationIdentifier)).FirstOrDefault(x => x.OriginalFileName.Contains(request.FileName));
                if (documentMetaData == null)
                {
                    Logger.Warn(x => x.Message("Unable to update CDS document upload. Document with File Name :[{0}] does not exists.", request.FileName));
                    return false;
                }

                doc = new CdsDocumentMetaDataData
                {
                    DeclarationId = declarationIdentifier.Id,
                    Filename = request.FileName,
                    FileType = documentMetaData.DocumentType,
                    DocumentId = documentMetaData.Id,
                    UploadReference = request.UploadReference,
                    Status = (int)request.UploadStatus,
                    StatusDate = request.StatusDate,
                    UploadFilename = request.UploadFileName
                };
            }

            this.m_DataProvider.UpdateCdsUploadedDocument(doc);
            return true;
        }
    }
}
