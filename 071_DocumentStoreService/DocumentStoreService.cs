/*
 * Stores, fetches and deletes documents behind a per-call WCF service and keeps the list of
 * allowed file types. Upload calls get their metadata from the incoming message headers, because
 * the message body holds only the document stream. Each upload works out the user name, checks the
 * file type, has the data provider save the document and can then clear a C88 cache entry, publish
 * a DocumentStoreUpdated bus event and hand the result to an email report handler resolved by name
 * from Unity. Read, delete and file-type calls pass their request data straight to the data
 * providers.
 */
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DocumentStoreService.EmailReports;
using CYRETIX.Sequoia.DocumentStoreService.Proxies;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.Dto;
using CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.PublishedEvents;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CacheService;
using CYRETIX.Sequoia.Server.Client.UserService;
using Microsoft.Practices.Unity;
using Omu.ValueInjecter;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceModel;
using System.Reflection;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.DocumentStoreService
{
    /// <summary>
    /// PerCall gives every request a new instance, so the lazily created cache client and the user
    /// service client last for only one request.
    /// </summary>
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public class DocumentStoreService : IDocumentStoreService
    {
        /// <summary>
        /// Static, so one logger is shared by every per-call instance.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IDocumentStoreDataProvider m_DataProvider;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IPublisherServiceProxy m_PublisherServiceProxy;
        private readonly IUserServiceClient m_UserService;
        private readonly ISupportedDocumentsDataProvider m_SupportedDocumentsDataProvider;
        private readonly IUnityContainer m_UnityContainer;

        private ICacheServiceClient m_CacheServiceClient;
        /// <summary>
        /// Created on first use and then reused for the rest of the call. Only calls that save a
        /// C88 report ever ask the factory for it.
        /// </summary>
        private ICacheServiceClient CacheServiceClient
        {
            get
            {
                return m_CacheServiceClient ?? (m_CacheServiceClient = m_ServiceClientFactory.GetServiceClient<ICacheServiceClient>());
            }
        }
        /// <summary>
        /// Unlike the cache client, the user service client is taken from the factory here, once
        /// for every instance.
        /// </summary>
        public DocumentStoreService(IDomainEntitiesProvider domainEntitiesProvider, IDocumentStoreDataProvider dataProvider,
                                    IServiceClientFactory serviceClientFactory, IPublisherServiceProxy publisherServiceProxy,
                                    ISupportedDocumentsDataProvider supportedDocumentsDataProvider, IUnityContainer unityContainer)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            m_DataProvider = dataProvider;
            m_ServiceClientFactory = serviceClientFactory;
            m_PublisherServiceProxy = publisherServiceProxy;
            m_UserService = serviceClientFactory.GetServiceClient<IUserServiceClient>();
            m_SupportedDocumentsDataProvider = supportedDocumentsDataProvider;
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// TransactionScopeRequired runs the body in a TransactionScope. With WCF's default
        /// auto-complete, the scope completes only if the method returns without throwing.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public AddDocumentResponse AddDocument(Stream documentStream)
        {
            // The request cannot share the body with the stream, so it is read from the headers. A
            // missing header is logged by the helper and turned into an exception here.
            var request = GetRequestFromOperationContext<AddDocumentRequest>(OperationContext.Current);
            if (request == null)
            {
                throw new InvalidOperationException("Expected AddDocumentRequest not passed in to message headers");
            }
            // A CreatedBy sent by the caller wins. Only when it is empty is the name looked up
            // from the credential in the message headers.
            var userName = string.IsNullOrEmpty(request.DocumentMetaData.CreatedBy) ? GetUserName() : request.DocumentMetaData.CreatedBy;
            if (string.IsNullOrEmpty(userName))
            {
                throw new InvalidOperationException("Unable to determine user name");
            }
            var documentMetaDataInformation = new DocumentMetaDataInformation();
            // InjectFrom copies the properties that match by name from the DTO. CreatedBy and
            // CreatedOn are then overwritten, so any creation time the caller sent is ignored and
            // local server time is used.
            documentMetaDataInformation.InjectFrom(request.DocumentMetaData);
            documentMetaDataInformation.CreatedBy = userName;
            documentMetaDataInformation.CreatedOn = DateTime.Now;

            // The check runs before anything is saved, so a rejected type leaves the store
            // untouched. Documents that are not user documents always pass.
            if (!IsDocumentTypeSupported(documentMetaDataInformation.UserDocument, documentMetaDataInformation.DocumentType))
            {
                throw new InvalidOperationException("Invalid document type");
            }
            Logger.Debug(x => x.Message("Processing reques to add [{0}] document to the document store", documentMetaDataInformation.Name)); 

            var documentMetaData = m_DataProvider.AddDocument(documentMetaDataInformation, documentStream);

            // The match is case-insensitive and works on the saved name. For a Key of g, the
            // expired cache entry is "C88Printing_g".
            if (!string.IsNullOrEmpty(documentMetaData.Name) && documentMetaData.Name.Contains("C88Report", StringComparison.InvariantCultureIgnoreCase))
            {
                string c88CacheKey = string.Format("C88Printing_{0}", documentMetaData.Key);
                Logger.Debug(x => x.Message(string.Format("C88 Report has been added so removing key {0} from Cache", c88CacheKey)));
                CacheServiceClient.Expire(c88CacheKey);
            }

            // The caller can turn off the event, for example when it publishes its own.
            if (!request.SuppressDocumentStoreEventPublication)
            {
                PublishDocumentStoreUpdatedMessage(documentMetaData, request.DocumentMetaData.LinkUri);
            }
            // The handler gets the metadata built in this method, not the object returned by the
            // data provider.
            var emailReportHandler = ResolveEmailReportHandler(request.DocumentMetaData.IsCds);
            emailReportHandler.HandleReport(documentMetaDataInformation, request.DocumentMetaData.DisplayName);

            return new AddDocumentResponse();
        }

        /// <summary>
        /// Saves one stream once for several metadata entries. Unlike AddDocument, it does no C88
        /// cache expiry and calls no email report handler.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public AddDocumentForMultipleEntitiesResponse AddDocumentForMultipleEntities(Stream documentStream)
        {
            AddDocumentForMultipleEntitiesRequest request = GetRequestFromOperationContext<AddDocumentForMultipleEntitiesRequest>(OperationContext.Current);
            if (request == null)
            {
                throw new InvalidOperationException("Expected AddDocumentRequest not passed in to message headers");
            }
            // The user name comes from the first entry only and is used for all entries. An empty
            // DocumentMetaData list fails at index 0 before any checks.
            var userName = string.IsNullOrEmpty(request.DocumentMetaData[0].CreatedBy) ? GetUserName() : request.DocumentMetaData[0].CreatedBy;
            if (string.IsNullOrEmpty(userName))
            {
                throw new InvalidOperationException("Unable to determine user name");
            }

            var multipleDocumentMetaData = request.DocumentMetaData;
            var newMultipleDocumentMetaData = new List<IDocumentMetaDataInformation>();
            // Every entry is built and checked before the provider is called, so one unsupported
            // type rejects the whole batch and nothing is saved.
            foreach (DocumentMetaDataDto documentMetaData in multipleDocumentMetaData)
            {
                var documentMetaDataInformation = new DocumentMetaDataInformation();
                documentMetaDataInformation.InjectFrom(documentMetaData);
                documentMetaDataInformation.CreatedBy = userName;
                documentMetaDataInformation.CreatedOn = DateTime.Now;

                if (!IsDocumentTypeSupported(documentMetaDataInformation.UserDocument, documentMetaDataInformation.DocumentType))
                {
                    throw new InvalidOperationException("Invalid document type");
                }

                newMultipleDocumentMetaData.Add(documentMetaDataInformation);

                Logger.Debug(x => x.Message("Processing reques to add [{0}] document to the document store", documentMetaDataInformation.Name));
            }
            var documentsMetaData = m_DataProvider.AddDocumentForMultipleEntities(newMultipleDocumentMetaData, documentStream);
            foreach (var documentMetaData in documentsMetaData)
            {
                if (!request.SuppressDocumentStoreEventPublication)
                {
                    // Each returned item is matched to the request entry at the same position to
                    // get its LinkUri, so the provider's results must keep the input order.
                    // IndexOf returns the first equal item, so a repeated result would reuse the
                    // first entry's LinkUri.
                    PublishDocumentStoreUpdatedMessage(documentMetaData, request.DocumentMetaData[documentsMetaData.IndexOf(documentMetaData)].LinkUri);
                }
            }
            return new AddDocumentForMultipleEntitiesResponse();
        }

        private IEmailReportHandler ResolveEmailReportHandler(bool isCds)
        {
            var handlerName = isCds ? "handler://emailReport//cds" : "handler://emailReport//chief";
            return m_UnityContainer.Resolve<IEmailReportHandler>(handlerName);
        }

        /// <summary>
        /// The content type, document type and MIME type in the event are fixed values ("raw",
        /// "pdf", "application/pdf") whatever the stored document is. Delete passes an empty
        /// LinkUri.
        /// </summary>
        private void PublishDocumentStoreUpdatedMessage(IDocumentMetaDataInformation documentMetaData, string linkUri)
        {
            var eventToPublish = new DocumentStoreUpdatedEvent
                                 {
                                     ContentType = "raw",
                                     DocumentLink = new DocumentLinkData
                                                    {
                                                        Key = documentMetaData.Key.ToString(),
                                                        LinkUri = linkUri
                                                    },
                                     DocumentName = documentMetaData.Name,
                                     DocumentStoreId = documentMetaData.DocumentId.ToString(),
                                     DocumentType = "pdf",
                                     MimeType = "application/pdf"
                                 };
            // The event is sent as XML on the "multicast" channel with the "DocumentStoreUpdated"
            // message type.
            var busMessage = eventToPublish.SerializeObjectToXml();
            m_PublisherServiceProxy.PublishMessage("multicast", "DocumentStoreUpdated", busMessage);
        }

        /// <summary>
        /// Works as an upsert. The name in the request picks a document among those stored under
        /// the request's Key. If none matches, the document is added as new.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateDocumentResponse UpdateDocument(Stream documentStream)
        {
            UpdateDocumentRequest request = GetRequestFromOperationContext<UpdateDocumentRequest>(OperationContext.Current);

            if (request == null)
            {
                throw new InvalidOperationException("Expected UpdateDocumentRequest not passed in to message headers");
            }

            var userName = string.IsNullOrEmpty(request.DocumentMetaData.CreatedBy) ? GetUserName() : request.DocumentMetaData.CreatedBy;
            if (string.IsNullOrEmpty(userName))
            {
                throw new InvalidOperationException("Unable to determine user name");
            }

            // The check uses the request DTO directly, because no metadata object has been built
            // yet at this point.
            if (!IsDocumentTypeSupported(request.DocumentMetaData.UserDocument, request.DocumentMetaData.DocumentType))
            {
                throw new InvalidOperationException("Invalid document type");
            }

            Logger.Debug(x => x.Message("Updating Document [{0}] associated with Entity ID [{1}]", request.DocumentMetaData.Name, request.DocumentMetaData.Key)); 
            var documentsMetaData = m_DataProvider.GetDocumentMetaData(new List<Guid> { request.DocumentMetaData.Key });
            // Names are compared case-insensitively with the current culture. If several stored
            // documents match, the first one returned is updated.
            IDocumentMetaDataInformation metaDataToUpdate = documentsMetaData.FirstOrDefault(x => x.Name.Equals(request.DocumentMetaData.Name, StringComparison.CurrentCultureIgnoreCase));
            IDocumentMetaDataInformation documentMetaData;
            if (metaDataToUpdate == null)
            {
                var documentMetaDataInformation = new DocumentMetaDataInformation();
                documentMetaDataInformation.InjectFrom(request.DocumentMetaData);
                documentMetaDataInformation.CreatedBy = userName;
                documentMetaDataInformation.CreatedOn = DateTime.Now;
                Logger.Debug(x => x.Message("Unable to find existing document [{0}] associated with Entity ID [{1}] so adding new document", documentMetaDataInformation.Name, documentMetaDataInformation.Key));
                documentMetaData = m_DataProvider.AddDocument(documentMetaDataInformation, documentStream);
            }
            else
            {
                // Only the creator and the timestamp are refreshed on an existing entry. Other
                // request fields, such as DocumentType or MimeType, are not copied onto it.
                metaDataToUpdate.CreatedBy = userName;
                metaDataToUpdate.CreatedOn = DateTime.Now;
                Logger.Debug(x => x.Message("Processing request to update [{0}] document ID [{1}] in the document store", metaDataToUpdate.Name, metaDataToUpdate.DocumentId));
                documentMetaData = m_DataProvider.UpdateDocument(metaDataToUpdate, documentStream);
            }

            if (!string.IsNullOrEmpty(documentMetaData.Name) && documentMetaData.Name.Contains("C88Report", StringComparison.InvariantCultureIgnoreCase))
            {
                string c88CacheKey = string.Format("C88Printing_{0}", documentMetaData.Key);
                Logger.Debug(x => x.Message(string.Format("C88 Report has been added so removing key {0} from Cache", c88CacheKey)));
                CacheServiceClient.Expire(c88CacheKey);
            }
            if (!request.SuppressDocumentStoreEventPublication)
            {
                PublishDocumentStoreUpdatedMessage(documentMetaData, request.DocumentMetaData.LinkUri);
            }
            var emailReportHandler = ResolveEmailReportHandler(request.DocumentMetaData.IsCds);
            // Unlike AddDocument, the handler here gets the metadata returned by the data
            // provider.
            emailReportHandler.HandleReport(documentMetaData, request.DocumentMetaData.DisplayName);
            return new UpdateDocumentResponse();
        }

        /// <summary>
        /// A null stream from the provider becomes a typed DocumentNotFoundFault, so clients can
        /// catch that case apart from other faults.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public Stream GetDocument(GetDocumentRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get Document with ID [{0}]", request.DocumentIdentifier.EntityId));

            Stream physicalDocument = m_DataProvider.GetDocument(request.DocumentIdentifier.EntityId);
            if (physicalDocument == null)
            {
                throw new FaultException<DocumentNotFoundFault>(new DocumentNotFoundFault(), new FaultReason("Unable to locate physical document on disk"));
            }

            return physicalDocument;
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDocumentMetaDataResponse GetDocumentMetaData(GetDocumentMetaDataRequest request)
        {
            // The keys are joined for the log, e.g. two ids a and b appear as "a, b".
            Logger.Debug(x => x.Message("Processing request to get Document MetaData for Entities with ID(s): [{0}]", string.Join(", ", request.EntityKeys.Select(y => y.EntityId).ToList().Select(y => y.ToString()))));

            // Returns metadata for every requested entity key in one provider call. Each item is
            // copied into a DTO by matching property names.
            IList<IDocumentMetaDataInformation> documentMetaDatas = m_DataProvider.GetDocumentMetaData(request.EntityKeys.Select(y => y.EntityId).ToList());
            var response = new GetDocumentMetaDataResponse { Documents = new List<DocumentMetaDataDto>() };
            foreach (var documentMetaData in documentMetaDatas)
            {
                var documentMetaDataDto = new DocumentMetaDataDto();
                documentMetaDataDto.InjectFrom(documentMetaData);
                response.Documents.Add(documentMetaDataDto);
            }

            return response;
        }

        /// <summary>
        /// Deleting a document that does not exist is not an error: it is logged and an empty
        /// response is returned. This makes repeated deletes harmless.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteDocumentResponse DeleteDocument(DeleteDocumentRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to delete document with ID: [{0}]", request.DocumentIdentifier.EntityId));
            IDocumentMetaDataInformation documentMetaDatas = m_DataProvider.GetDocumentMetaDataByDocumentId(request.DocumentIdentifier.EntityId);
            if (documentMetaDatas == null)
            {
                Logger.Debug(x => x.Message("No document found with ID [{0}]", request.DocumentIdentifier.EntityId));
                return new DeleteDocumentResponse();
            }
            // Documents that are not user documents can be deleted only when the request sets
            // ForceDeleteNonUserDocument. Otherwise the caller gets a validation fault that lists
            // the reason.
            if (!documentMetaDatas.UserDocument && !request.ForceDeleteNonUserDocument)
            {
                Logger.Debug(x => x.Message("Unable to delete document with ID [{0}]. Document is not user defined", request.DocumentIdentifier.EntityId));
                var fault = new DocumentStoreUserDocumentValidationFault { ValidationErrors = new List<string> { "Document is not of type User Defined" } };

                throw new FaultException<DocumentStoreUserDocumentValidationFault>(fault, new FaultReason("Delete Document failed"));

            }
            m_DataProvider.DeleteDocument(request.DocumentIdentifier.EntityId);
            if (!request.SuppressDocumentStoreEventPublication)
            {
                // The metadata was read before the delete, so the event can still carry the Key,
                // name and id of the removed document.
                PublishDocumentStoreUpdatedMessage(documentMetaDatas, string.Empty);
            }
            return new DeleteDocumentResponse();
        }

        /// <summary>
        /// This call only reads, so no transaction scope is asked for.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetSupportedFileTypesResponse GetSupportedFileTypes(GetSupportedFileTypesRequest request)
        {
            Logger.Debug(x => x.Message("Fetching list of supported file types"));
            var results = m_SupportedDocumentsDataProvider.GetSupportedFileTypes();
            return new GetSupportedFileTypesResponse { SupportedFileTypes = results };
        }

        [OperationBehavior(TransactionScopeRequired = true)]
        public SaveSupportedFileTypesResponse SaveSupportedFileTypes(SaveSupportedFileTypesRequest request)
        {
            Logger.Debug(x => x.Message("Saving document list"));
            // The list goes to the provider unchanged. No check is made here on its contents.
            m_SupportedDocumentsDataProvider.SaveSupportedFileTypes(request.SupportedFileTypes);
            return new SaveSupportedFileTypesResponse();
        }

        /// <summary>
        /// Returns null when there is no credential or the user service knows no such user. The
        /// upload methods turn a null name into an InvalidOperationException.
        /// </summary>
        private string GetUserName()
        {
            ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);
            if (credential == null)
            {
                return null;
            }
            var userInfo = m_UserService.GetUserInformationById(credential.UserId);
            if (userInfo != null)
            {
                return userInfo.UserName;
            }

            return null;
        }

        private ICredential GetCredentialFromOperationContext(OperationContext context)
        {
            // Reads the credential from the current message through an extension method that uses
            // the domain entities provider.
            ICredential credential = context.GetCredential(m_DomainEntitiesProvider);
            if (credential == null)
            {
                Logger.Debug("Credentials could not be found in the Message Headers.");
            }

            return credential;
        }

        private TRequest GetRequestFromOperationContext<TRequest>(OperationContext context) where TRequest : class
        {
            // Returns the typed request object carried in the incoming message headers. A missing
            // one is logged as an error and returned as null for the caller to reject.
            TRequest request = context.IncomingMessageHeaders.GetRequest<TRequest>();
            if (request == null)
            {
                Logger.Error(x => x.Message("Failed to retrieved {0} from Message Headers", typeof(TRequest)));
            }

            return request;
        }


        /// <summary>
        /// Non-user documents skip the check. A user document needs a non-blank type that is in the
        /// configured list, compared case-insensitively: ".PDF" passes when "pdf" is allowed.
        /// </summary>
        private bool IsDocumentTypeSupported(bool isUserDocument, string documentType)
        {
            if (!isUserDocument)
            {
                return true;
            }
            // The Trim test rejects types made only of whitespace, which IsNullOrEmpty lets
            // through.
            if (string.IsNullOrEmpty(documentType) || documentType.Trim().Length == 0)
            {
                return false;
            }
            // Any dot makes the code drop exactly the first character. ".pdf" becomes "pdf", but
            // "a.pdf" becomes ".pdf".
            if (documentType.Contains('.')) documentType = documentType.Substring(1, documentType.Length - 1);

            // The list is fetched again on every call, so a batch upload reads it once per
            // user-document entry. An empty or null list rejects every user document.
            var allowedTypes = m_SupportedDocumentsDataProvider.GetSupportedFileTypes();
            if (allowedTypes == null || !allowedTypes.Any())
                return false;
            return allowedTypes.Select(x => x.ToUpper()).Contains(documentType.ToUpper());
        }

        /// <summary>
        /// A mutable holder that InjectFrom fills from request DTOs. The data providers then accept
        /// it as IDocumentMetaDataInformation.
        /// </summary>
        private class DocumentMetaDataInformation : IDocumentMetaDataInformation
        {
            public Guid DocumentId { get; set; }
            public Guid Key { get; set; }
            public string DocumentType { get; set; }
            public string Name { get; set; }
            public string MimeType { get; set; }
            public string ContentType { get; set; }
            public string OriginalFileName { get; set; }
            public bool UserDocument { get; set; }
            public string CreatedBy { get; set; }
            public DateTime CreatedOn { get; set; }
        }
    }
}
