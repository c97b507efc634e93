/*
 * Wraps the remote CDS message-processing service for callers that work with domain objects: each
 * public method turns its arguments into one request DTO, makes a single call on the service
 * channel, and returns nothing. Domain identifiers and document metadata go through the contract
 * mappers before they are sent, and plain strings are copied into the request unchanged. Every
 * call takes its proxy from the base class inside a using block, so the proxy is released when the
 * call completes or throws. No state is kept between calls apart from the static logger.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Request.Cds;
using CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.ServiceContracts;
using System.Reflection;

namespace CYRETIX.Sequoia.Server.Client.MessageProcessingService
{
    public class CdsMessageProcessingServiceClient : ServiceClient<ICdsMessageProcessingService>, ICdsMessageProcessingServiceClient
    {
        /// <summary>
        /// Built once per type; in a static field initializer, GetCurrentMethod returns the type
        /// initializer, so DeclaringType is this class and log entries are tagged with it.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Only logs the endpoint name; the base class receives the configuration name and handles
        /// the endpoint setup.
        /// </summary>
        public CdsMessageProcessingServiceClient(string configurationEndPointName) 
            : base(configurationEndPointName)
        {
            Logger.Debug(x => x.Message("Creating a new CDS Message Processing Service Client using endpoint name:[{0}]", configurationEndPointName));
        }

        /// <summary>
        /// Same as the endpoint-only constructor, except that the credential is passed to the base
        /// class for the service connection.
        /// </summary>
        public CdsMessageProcessingServiceClient(string configurationEndPointName, ICredential credential)
            : base(configurationEndPointName, credential)
        {
            Logger.Debug(x => x.Message("Creating a new CDS Message Processing Service Client using endpoint name:[{0}]", configurationEndPointName));
        }

        public void SendCdsDeclaration(IEntityIdentifier declarationIdentifier)
        {
            // The using block disposes the wrapper even if mapping or the remote call throws, so a
            // failed call does not leave the proxy open.
            using (ServiceClientWrapper<ICdsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
            {
                SendCdsDeclarationRequest request = new SendCdsDeclarationRequest()
                {
                    DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier)
                };

                // Exceptions raised by the service call are not caught here and reach the caller
                // only after the wrapper has been disposed.
                serviceClientWrapper.Channel.SendCdsDeclaration(request);
            }
        }

        /// <summary>
        /// The operation is called Delete, but it builds a CancelCdsDeclarationRequest; the reason
        /// and superseding MRN are passed through unchecked, so null values reach the service
        /// unchanged.
        /// </summary>
        public void DeleteCdsDeclaration(IEntityIdentifier declarationIdentifier, string reasonForDeletion, string supersedingMrn)
        {
            using (ServiceClientWrapper<ICdsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
            {
                serviceClientWrapper.Channel.DeleteCdsDeclaration(new CancelCdsDeclarationRequest
                {
                    DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier),
                    ReasonForDeletion = reasonForDeletion,
                    SupersedingMrn = supersedingMrn
                });
            }
        }
        /// <summary>
        /// Sends only the identifier and a free-text reason; any amended content must already be
        /// available to the service.
        /// </summary>
        public void SendCdsDeclarationAmendment(IEntityIdentifier declarationIdentifier, string reasonForAmendment)
        {
            using (ServiceClientWrapper<ICdsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
            {
                serviceClientWrapper.Channel.SendCdsDeclarationAmendment(new SendCdsDeclarationAmendmentRequest
                {
                    DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier),
                    ReasonForAmendment = reasonForAmendment
                });
            }
        }

        public void UploadCdsDocuments(IList<ICdsDocumentMetaData> documentsToUpload, string localReferenceNumber)
        {
            using (ServiceClientWrapper<ICdsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
            {
                // ToList runs the mapping before the call is sent, so a failing document mapping
                // stops the call before anything is sent. A null list throws from Select, and an
                // empty list produces an empty request list.
                serviceClientWrapper.Channel.UploadCdsDocuments(new UploadCdsDocumentsRequest
                {
                    DocumentsToUpload = documentsToUpload.Select(x => CdsDocumentMetaDataDtoMapper.ToDto(x)).ToList(),
                    LocalReferenceNumber = localReferenceNumber
                });
            }
   
        }

        /// <summary>
        /// Each goods-location and border-transport field is copied one-to-one into the request
        /// with no validation, and only the declaration identifier is mapped to a DTO.
        /// </summary>
        public void ArriveNonInventoryLinkedCdsDeclaration(IEntityIdentifier declarationIdentifier, string goodsLocationCountry, string goodsLocationType, string goodsLocationQualifier, string goodsLocationDetail, string borderTransportCountry)
        {
            using (ServiceClientWrapper<ICdsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
            {
                serviceClientWrapper.Channel.ArriveNonInventoryLinkedCdsDeclaration(new ArriveNonInventoryLinkedCdsDeclarationRequest
                {
                    DeclarationIdentifier = EntityIdentifierDtoMapper.ToDto(declarationIdentifier),
                    GoodsLocationCountry = goodsLocationCountry,
                    GoodsLocationType = goodsLocationType,
                    GoodsLocationQualifier = goodsLocationQualifier,
                    GoodsLocationDetail = goodsLocationDetail,
                    BorderTransportCountry = borderTransportCountry
                });
            }
        }

        /// <summary>
        /// This call is keyed by local reference number, not by entity identifier, unlike the other
        /// declaration calls here.
        /// </summary>
        public void SendSafetyAndSecurityDeclaration(string localReferenceNumber)
        {
            using (ServiceClientWrapper<ICdsMessageProcessingService> serviceClientWrapper = GetDisposableProxy())
            {
                serviceClientWrapper.Channel.SendSafetyAndSecurityDeclaration(new SendSafetyAndSecurityDeclarationRequest
                {
                    LocalReferenceNumber = localReferenceNumber
                });
            }
        }
    }
}
