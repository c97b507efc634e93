/*
 * Client side of the document store service. It turns domain metadata into DTOs, opens a new
 * disposable proxy for each call and maps results back through the stored domain-entities
 * provider. Uploads (add, add for many entities, update) follow a different path from the other
 * calls. For these, the metadata request is wrapped in an endpoint behavior handed to
 * GetDisposableProxy, and only the document stream is the channel operation's argument. Reads,
 * delete and the file-type calls send an ordinary request object, and metadata lookups return an
 * empty list rather than null when the service sends nothing.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.ServiceModel.Description;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client.RequestInspector;
using CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DocumentStoreService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.Server.Client.DocumentStoreService
{
    public class DocumentStoreServiceClient : ServiceClient<IDocumentStoreService>, IDocumentStoreServiceClient 
    {
        /// <summary>
        /// Shared by all instances; in a static initializer MethodBase.GetCurrentMethod() is the
        /// type initializer, so the logger is keyed to DocumentStoreServiceClient.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Used only when mapping returned metadata DTOs to domain objects; the upload, delete and
        /// file-type calls never touch it.
        /// </summary>
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Creates a new DocumentStoreService client using the specified endpoint configuration name
        /// </summary>
        /// <param name="configurationEndPointName"></param>
        /// <param name="domainEntitiesProvider"></param>
        public DocumentStoreServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new DocumentStoreService using endpoint name:[{0}]", configurationEndPointName);
        }

        public DocumentStoreServiceClient(string configurationEndPointName, ICredential credential, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName, credential)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            Logger.DebugFormat("Creating a new DocumentStoreService using endpoint name:[{0}]", configurationEndPointName);
        }
        /// <summary>
        /// The metadata and the suppression flag (false by default, so publication happens unless
        /// the caller opts out) do not travel as operation parameters. They are packed into a
        /// request that a message inspector provider carries, and the behavior list is built before
        /// the proxy because GetDisposableProxy takes it as an argument.
        /// </summary>
        public void AddDocument(Stream document, IDocumentMetaData documentMetaData, bool suppressDocumentStoreEventPublication = false)
        {
            var inspectables = new List<IEndpointBehavior>
                                   {
                                           new RequestEndpointBehavior<AddDocumentRequest>(
                                               new MessageInspectorRequestProvider<AddDocumentRequest>
                                                   {
                                                       Request = new AddDocumentRequest()
                                                                     {
                                                                         DocumentMetaData = DocumentMetaDataDtoMapper.ToDto(documentMetaData),
                                                                         SuppressDocumentStoreEventPublication = suppressDocumentStoreEventPublication
                                                                     }
                                                   })
                                   };

            using (var serviceClientProxy = GetDisposableProxy(inspectables))
            {
                // The stream is the only argument of the operation; the metadata reaches the
                // service through the behavior attached when the proxy was created.
                serviceClientProxy.Channel.AddDocument(document);
            }
        }

        /// <summary>
        /// One stream is uploaded once and described by several metadata entries. For example,
        /// three entries become a request with three DTOs in the same order, alongside a single
        /// stream.
        /// </summary>
        public void AddDocumentForMultipleEntities(Stream document, IList<IDocumentMetaData> documentMetaDataList, bool suppressDocumentStoreEventPublication = false)
        {
            var inspectables = new List<IEndpointBehavior>
                                   {
                                           new RequestEndpointBehavior<AddDocumentForMultipleEntitiesRequest>(
                                               new MessageInspectorRequestProvider<AddDocumentForMultipleEntitiesRequest>
                                                   {
                                                       Request = new AddDocumentForMultipleEntitiesRequest
                                                           {
                                                               DocumentMetaData = documentMetaDataList.Select(x => DocumentMetaDataDtoMapper.ToDto(x)).ToList(),
                                                               SuppressDocumentStoreEventPublication = suppressDocumentStoreEventPublication
                                                           }
                                                   })
                                   };
            using (var serviceClientProxy = GetDisposableProxy(inspectables))
            {
                serviceClientProxy.Channel.AddDocumentForMultipleEntities(document);
            }
        }

        /// <summary>
        /// Built the same way as AddDocument, so the new content goes as the operation argument and
        /// the updated metadata rides on the endpoint behavior.
        /// </summary>
        public void UpdateDocument(Stream document, IDocumentMetaData documentMetaData, bool suppressDocumentStoreEventPublication = false)
        {
            var inspectables = new List<IEndpointBehavior>
                                   {
                                           new RequestEndpointBehavior<UpdateDocumentRequest>(
                                               new MessageInspectorRequestProvider<UpdateDocumentRequest>
                                                   {
                                                       Request = new UpdateDocumentRequest()
                                                                     {
                                                                         DocumentMetaData = DocumentMetaDataDtoMapper.ToDto(documentMetaData),
                                                                         SuppressDocumentStoreEventPublication = suppressDocumentStoreEventPublication
                                                                     }
                                                   })
                                   };
            using (var serviceClientProxy = GetDisposableProxy(inspectables))
            {
                serviceClientProxy.Channel.UpdateDocument(document);
            }
        }

        /// <summary>
        /// The stream from the channel is returned directly, without mapping or copying in this
        /// method, and the caller is responsible for reading it.
        /// </summary>
        public Stream GetDocument(IEntityIdentifier documentId)
        {
            using (var serviceClientProxy = GetDisposableProxy())
            {
                return serviceClientProxy.Channel.GetDocument(new GetDocumentRequest() { DocumentIdentifier = EntityIdentifierDtoMapper.ToDto(documentId) });
            }
        }

        /// <summary>
        /// Each identifier maps to one key in the request, in order. For example, two identifiers
        /// give EntityKeys with two DTOs, and each returned DTO becomes one domain metadata object.
        /// </summary>
        public IList<IDocumentMetaData> GetDocumentMetaData(IList<IEntityIdentifier> entityIdentifiers)
        {
            using (var serviceClientProxy = GetDisposableProxy())
            {
                var response = serviceClientProxy.Channel.GetDocumentMetaData(new GetDocumentMetaDataRequest() { EntityKeys = entityIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList() });

                // A missing response or a missing document list both come back as an empty list,
                // so callers can iterate without null checks.
                if (response == null || response.Documents == null)
                {
                    return new List<IDocumentMetaData>();
                }

                return response
                    .Documents
                    .Select(x => DocumentMetaDataDtoMapper.ToDomain(x, m_DomainEntitiesProvider))
                    .ToList();
            }
        }
        /// <summary>
        /// forceDeleteNonUserDocument has no default, so every caller must decide explicitly. Only
        /// the event-suppression flag falls back to false.
        /// </summary>
        public void DeleteDocument(IEntityIdentifier documentEntityIdentifier,
                                   bool forceDeleteNonUserDocument,
                                   bool suppressDocumentStoreEventPublication = false)
        {
            using (var serviceClientProxy = GetDisposableProxy())
            {
                serviceClientProxy.Channel.DeleteDocument(new DeleteDocumentRequest()
                {
                    DocumentIdentifier = EntityIdentifierDtoMapper.ToDto(documentEntityIdentifier),
                    ForceDeleteNonUserDocument = forceDeleteNonUserDocument,
                    SuppressDocumentStoreEventPublication = suppressDocumentStoreEventPublication
                });
            }
        }

        /// <summary>
        /// The list is returned exactly as the response holds it, with no mapping to domain types
        /// and no null substitution.
        /// </summary>
        public IList<string> GetSupportedFileTypes()
        {
            using (var serviceClientProxy = GetDisposableProxy())
            {
                return serviceClientProxy.Channel.GetSupportedFileTypes(new GetSupportedFileTypesRequest()).SupportedFileTypes;
            }
        }

        /// <summary>
        /// The caller's list is assigned to the request without being copied in this method, so it
        /// is sent in the state it has at call time.
        /// </summary>
        public void SaveSupportedFileTypes(IList<string> supportedFileTypes)
        {
            using(var serviceClientProxy = GetDisposableProxy())
            {
                serviceClientProxy.Channel.SaveSupportedFileTypes(new SaveSupportedFileTypesRequest 
                                                                    {
                                                                        SupportedFileTypes = supportedFileTypes
                                                                    });
            }
        }
    }
}
