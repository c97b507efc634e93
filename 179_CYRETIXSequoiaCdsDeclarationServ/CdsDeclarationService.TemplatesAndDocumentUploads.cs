/*
 * Exposes template retrieval, offline declaration summaries, and CDS document upload listing,
 * deletion and status updates. Reads go to the data provider and are mapped to DTOs, and missing
 * data in the read and status-update methods gives an empty response rather than a fault. Upload
 * listing and status updates are handed to a new DocumentUploadsImpl on each call, built from the
 * data provider, the entity linking client, the document store client and the entity provider.
 * Deletion looks up both the document store entry and the repository record, removes the upload
 * row or marks it deleted depending on its status, and then deletes from the document store.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationService.Impl;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Server.Client.DocumentStoreService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    /// <summary>
    /// Represents functionality that is exposed to the clients
    /// </summary>
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        /// <summary>
        /// Returns a CDS Declaration Template object		
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetCdsDeclarationTemplateResponse GetCdsDeclarationTemplate(GetCdsDeclarationTemplateRequest request)
        {
            // The Id inside the mapped identifier is the only value used for the lookup and the
            // log lines.
            var templateIdentifier = EntityIdentifierDtoMapper.ToDomain(request.CdsDeclarationTemplateIdentifier, m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Received a request to GetDeclarationTemplate with ID: [{0}]", templateIdentifier.Id));
            ICdsDeclarationTemplateData sealTemplateData = m_DataProvider.GetCdsDeclarationTemplate(templateIdentifier.Id);
            // An unknown id gives a response with no template instead of a fault, so callers must
            // check for null.
            if (sealTemplateData == null)
            {
                Logger.Warn(x => x.Message("Data provider did not return a declaration template for ID: [{0}]", templateIdentifier.Id));
                return new GetCdsDeclarationTemplateResponse();
            }
            Logger.Debug(x => x.Message("About to map CDS Declaration Template with ID: [{0}] to a domain object", templateIdentifier.Id));
            // Mapping to the domain needs the lookup service and the data provider as well as the
            // entity provider.
            ICdsDeclarationTemplate sealTemplate = sealTemplateData.ToDomain(m_DomainEntitiesProvider, m_LookupService, m_DataProvider);
            Logger.Debug(x => x.Message("Returning mapped CDS Declaration Template with ID: [{0}] ", templateIdentifier.Id));
            return new GetCdsDeclarationTemplateResponse
            {
                CdsDeclarationTemplate = CdsDeclarationTemplateDtoMapper.ToDto(sealTemplate)
            };
        }

        /// <summary>
        /// Returns list of CDS Offline Declaration Information
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetCdsOfflineDeclarationInformationResponse GetCdsOfflineDeclarationInformation(GetCdsOfflineDeclarationInformationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get CDS Offline Declaration Information"));
            IList<ICdsOfflineDeclarationInformationData> cdsOfflineInformationData = m_DataProvider.GetCdsOfflineDeclarationInformationDataList(SequoiaQueryDtoMapper.ToDomain(request.Query));
            var response = new GetCdsOfflineDeclarationInformationResponse();
            // A null provider result leaves CdsDeclarationInformationList unset.
            if (cdsOfflineInformationData == null) return response;
            response.CdsDeclarationInformationList = cdsOfflineInformationData.Select(data =>
                                                                                    {
                                                                                        var cdsOfflineDeclarationInformationDto = new CdsOfflineDeclarationInformationDto();
                                                                                        // The static form of InjectFrom copies only the
                                                                                        // properties whose names and types match onto the
                                                                                        // new DTO.
                                                                                        Omu.ValueInjecter.StaticValueInjecter.InjectFrom(cdsOfflineDeclarationInformationDto, data);
                                                                                        return cdsOfflineDeclarationInformationDto;
                                                                                    }).ToList();
            return response;
        }		

        /// <summary>
        /// Returns the list of cds document uploads that belong to a cds declaration
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public GetCdsDocumentUploadsResponse GetCdsDocumentUploads(GetCdsDocumentUploadsResponseRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get Get Cds Document Uploads"));

            var sealDeclarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DeclarationIdentifier, m_DomainEntitiesProvider);
            // A fresh DocumentUploadsImpl is created for each request, so it holds no state
            // between calls.
            IList<CdsDocumentMetaDataDto> response = new DocumentUploadsImpl(m_DataProvider, EntityLinkingServiceClient, DocumentStoreServiceClient, m_DomainEntitiesProvider).GetCdsDocumentUploads(sealDeclarationIdentifier);
            return new GetCdsDocumentUploadsResponse { DocumentMetaData = response };
        }

        /// <summary>
        /// Deletes Cds Document Upload data from the data repository and document storage
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public DeleteCdsUploadDocumentResponse DeleteCdsUploadDocument(DeleteCdsUploadDocumentRequest request)
        {
            var declarationIdentifier = EntityIdentifierDtoMapper.ToDomain(request.AssociatedDeclarationIdentifier, m_DomainEntitiesProvider);
            var documentIdentifier = EntityIdentifierDtoMapper.ToDomain(request.DocumentIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Processing request to get delete CDS document upload with Document ID: [{0}] for CDS Declaration ID: [{1}].", documentIdentifier.Id, declarationIdentifier.Id));
            // Fetches all document metadata stored against the declaration and keeps the entry
            // whose Id matches the document being deleted.
            IDocumentMetaData documentMetadata = DocumentStoreServiceClient.GetDocumentMetaData(new List<IEntityIdentifier> { declarationIdentifier }).With(documents => documents.FirstOrDefault(metadata => metadata.Id == documentIdentifier.Id));
            ICdsDocumentMetaDataData cdsDocumentMetaDataData = m_DataProvider.GetCdsUploadDocumentMetaDataToDelete(documentIdentifier.Id);
            // Receives both lookups before any deletion takes place.
            HandleFaultStates(cdsDocumentMetaDataData, documentMetadata);
            if (cdsDocumentMetaDataData != null)
            {
                // Pending or PreExisting uploads have their record removed outright, and Uploaded
                // or Overwrite ones are kept with a deleted status. Any other status leaves the
                // repository untouched.
                if (cdsDocumentMetaDataData.Status == (int)DocumentUploadStatus.Pending || cdsDocumentMetaDataData.Status == (int)DocumentUploadStatus.PreExisting)
                {
                    DeleteCdsDocumentUpload(declarationIdentifier, cdsDocumentMetaDataData);
                }
                else if (cdsDocumentMetaDataData.Status == (int)DocumentUploadStatus.Uploaded || cdsDocumentMetaDataData.Status == (int)DocumentUploadStatus.Overwrite)
                {
                    UpdateCdsDocumentUploadToDeletedStatus(declarationIdentifier, cdsDocumentMetaDataData);
                }
            }
            // The document store delete runs whatever the repository status was, including when no
            // repository record was found.
            DeleteDocumentFromDocumentStore(documentIdentifier, declarationIdentifier);
            return new DeleteCdsUploadDocumentResponse();
        }

        /// <summary>
        /// Update the CDS Document upload status
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public UpdateDocumentUploadStatusResponse UpdateDocumentUploadStatus(UpdateDocumentUploadStatusRequest request)
        {
            // Both the LRN and the file name are required; if either is null or empty, the call
            // returns an empty response without error.
            if (string.IsNullOrEmpty(request.LocalReferenceNumber) || string.IsNullOrEmpty(request.FileName))
            {
                Logger.Warn(x => x.Message("Unable to update CDS document upload Local Reference Number or Filename is missing in the request"));
                return new UpdateDocumentUploadStatusResponse();
            }
            Logger.Debug(x => x.Message("Received request to update CDS document upload with Filename: [{0}] for CDS Declaration with Local Reference Number: [{1}].", request.FileName, request.LocalReferenceNumber));
            // The declaration is found by its LRN, and an LRN with no matching declaration also
            // returns an empty response.
            var matchingDeclarationId = m_DataProvider.GetCdsDeclarationIdMatchingLrn(request.LocalReferenceNumber);
            if (matchingDeclarationId == null)
            {
                Logger.Warn(x => x.Message("Unable to update CDS document upload. Declaration with Local Reference Number :[{0}] does not exists.", request.LocalReferenceNumber));
                return new UpdateDocumentUploadStatusResponse();
            }
            var declarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(matchingDeclarationId.Value);
            // The modified event is published only when the upload status update returns true, so
            // an update that returns false raises no event.
            if (new DocumentUploadsImpl(m_DataProvider, EntityLinkingServiceClient, DocumentStoreServiceClient, m_DomainEntitiesProvider).UpdateDocumentUploadStatus(request, declarationIdentifier))
            {
                PublishPubSubMessage(declarationIdentifier, "cdsUploadDocumentModifiedEvent");
            }
            return new UpdateDocumentUploadStatusResponse();
        }
    }
}
