/*
 * Handles service operations for CDS offline export (OLE) messages. CreateOfflineExportMessage
 * finds the declaration by UCR and stores a new message tied to that declaration's Id.
 * SetHeliosMessageIdOnOfflineExportMessage takes the kind of identifier that Create returns and
 * records a Helios message id against it. GetOfflineExportMessages and
 * GetSupplementaryExportDeclarationInformation pass the real work to Impl classes. Every operation
 * uses the partial class's shared m_DataProvider, m_DomainEntitiesProvider and m_LookupService
 * fields, and the supplementary lookup also uses the declaration and entity-linking service
 * clients.
 */
using System;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationService.Impl;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.DeclarationService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using System.Linq;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        /// <summary>
        /// Creates a message only when an OLE declaration already exists for the UCR. When none
        /// exists, the caller gets an empty response instead of a fault.
        /// </summary>
        [OperationBehavior(TransactionScopeRequired = false)]
        public CreateOfflineExportMessageResponse CreateOfflineExportMessage(CreateOfflineExportMessageRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to create a CDS offline export message for UCR matching: [{0}]", request.UniqueConsignmentReference));

            Logger.Debug(x => x.Message("Invoking data provider to get the associated OLE export declaration for UCR mathcing: [{0}]", request.UniqueConsignmentReference));
            var cdsOfflineExportDeclarationData = m_DataProvider.GetCdsOfflineExportDeclarationByUniqueConsignmentReference(request.UniqueConsignmentReference);

            // No declaration for the UCR means an empty response with a null
            // OfflineExportMessageIdentifier, so callers must null-check it before use.
            if (cdsOfflineExportDeclarationData == null)
            {
                Logger.Info(x => x.Message("Unable to locate existing OLE declaration matching UCR: [{0}]", request.UniqueConsignmentReference));
                return new CreateOfflineExportMessageResponse();
            }

            // The data row is converted to domain form only to read its Id. That Id is passed
            // through request.ToData and becomes the link between the new message and its
            // declaration.
            var cdsOfflineExportDeclaration = cdsOfflineExportDeclarationData.ToDomain(m_DomainEntitiesProvider, m_LookupService);

            Logger.Debug(x => x.Message("Creating Offline Export Message"));
            var cdsOfflineExportMessageId = m_DataProvider.CreateOfflineExportMessage(request.ToData(cdsOfflineExportDeclaration.Id));

            Logger.Debug(x => x.Message("Successfully Created Offline ExportMessage"));

            // The data provider returns a bare id. Wrapping it as an ICdsOfflineExportMessage
            // entity identifier lets EntityIdentifierDtoMapper turn it into the DTO that is
            // returned.
            var cdsOfflineExportMessageIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<Common.Domain.Entities.Cds.ICdsOfflineExportMessage>(cdsOfflineExportMessageId);

            return new CreateOfflineExportMessageResponse
            {
                OfflineExportMessageIdentifier = EntityIdentifierDtoMapper.ToDto(cdsOfflineExportMessageIdentifier)
            };
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public SetHeliosMessageIdOnOfflineExportMessageResponse SetHeliosMessageIdOnOfflineExportMessage(SetHeliosMessageIdOnOfflineExportMessageRequest request)
        {
            // The message is not looked up first. The identifier's Id goes straight to the data
            // provider together with request.HeliosMessageId.
            var cdsOfflineExportMessageIdentifier = request.CdsOfflineExportMessageIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("Processing request to set Helios message ID on offline export message with CDS message log ID: [{0}]", cdsOfflineExportMessageIdentifier.Id));

            Logger.Debug(x => x.Message("Invoking data provider to set Helios message ID on CDS export message log"));
            m_DataProvider.SetHeliosMessageIdOnCdsOfflineExportMessageLog(cdsOfflineExportMessageIdentifier.Id, request.HeliosMessageId);

            return new SetHeliosMessageIdOnOfflineExportMessageResponse();
        }

        [OperationBehavior(TransactionScopeRequired = false)]
        public GetOfflineExportMessagesResponse GetOfflineExportMessages(GetOfflineExportMessagesRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get a CDS offline export messages for UCR matching: [{0}]", request.UniqueConsignmentReference));
            
            var exportMessage = new GetOfflineExportMessagesImpl(m_DataProvider, m_DomainEntitiesProvider, m_LookupService);
            var cdsMessagesResponse = exportMessage.GetCdsOfflineExportMessages(request.UniqueConsignmentReference);

            // An empty result gives a response whose ExportResponseMessages is never assigned,
            // rather than one holding an empty collection.
            if (cdsMessagesResponse.Any() == false)
            {
                return new GetOfflineExportMessagesResponse();
            }

            return new GetOfflineExportMessagesResponse
            {
                ExportResponseMessages = cdsMessagesResponse
            };
        }
        
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetSupplementaryExportDeclarationInformationResponse GetSupplementaryExportDeclarationInformation(GetSupplementaryExportDeclarationInformationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to get reference data for job matching ID [{0}] where job is has linked supplementary declaration of type C21 or Simplified", request.JobIdentifier.EntityId));
            
            try
            {
                var jobId = request.JobIdentifier.ToDomain(m_DomainEntitiesProvider);

                // The Impl gets the declaration and entity-linking service clients as well as
                // local data access, because the supplementary information combines several
                // sources.
                var response = new GetSupplementaryExportDeclarationInformationImpl(m_DomainEntitiesProvider, m_LookupService, m_DataProvider, DeclarationServiceClient, EntityLinkingServiceClient);
                var supplementaryDeclarationInformation = response.GetDeclarationInformationDto(jobId);

                return new GetSupplementaryExportDeclarationInformationResponse
                {
                    SupplementaryExportDeclarationInformation = supplementaryDeclarationInformation
                };
            }
            catch(Exception e )
            {
                Logger.Error(x => x.Message("Unexpected error occurred while invoking GetSupplementaryExportDeclarationInformation").Exception(e));
                throw;
            }
        }

    }
}
