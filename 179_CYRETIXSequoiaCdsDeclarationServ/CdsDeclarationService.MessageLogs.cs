namespace CYRETIX.Sequoia.CdsDeclarationService
{
    using System.Linq;
    using CYRETIX.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.CdsDeclarationService.Impl;
    using CYRETIX.Sequoia.CdsDeclarationService.Model;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.DataProvider.Contracts.Model;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
    using CYRETIX.Sequoia.Server.Client;
    using CYRETIX.Sequoia.Server.Client.JobService;
    using Omu.ValueInjecter;
    using System.ServiceModel;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Events;

    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        #region Methods

        #region Public Methods

        public GetCdsOfflineImportDeclarationsToUploadToHeliosResponse GetCdsOfflineImportDeclarationsToUploadToHelios(
            GetCdsOfflineImportDeclarationsToUploadToHeliosRequest request)
        {
            Logger.Debug(l => l.Message("Starting to Get Offline Import Declarations To Upload To Helios."));
            // Returns the set the data provider reports as pending upload. An empty set returns
            // early, leaving CdsOfflineImportDeclarations at the response's default.
            var cdsOfflineImportDeclarations = m_DataProvider.GetCdsOfflineImportDeclarationsToUploadToHelios();

            var response = new GetCdsOfflineImportDeclarationsToUploadToHeliosResponse();

            if (!cdsOfflineImportDeclarations.Any())
            {
                return response;
            }

            Logger.Debug(l => l.Message("Adding Offline Import Declarations rseponse."));

            // Each record is converted to a domain entity using the lookup service, then to a DTO;
            // ToList forces all conversions to run here.
            response.CdsOfflineImportDeclarations = cdsOfflineImportDeclarations.Select(
                x =>
                    CdsOfflineImportDeclarationDtoMapper.ToDto(
                        x.ToDomain(this.m_DomainEntitiesProvider, this.m_LookupService))).ToList();

            return response;
        }

        public GetCdsDeclarationReportDetailsResponse GetCdsDeclarationReports(
            GetCdsDeclarationReportDetailsRequest request)
        {
            Logger.Debug(
                l => l.Message("A request has been received to get CDS Declaration reports"));

            // A null request or a null identifier list is answered with an empty response instead
            // of an exception.
            if (request == null || request.CdsDeclarationIdentifiers == null)
            {
                return new GetCdsDeclarationReportDetailsResponse();
            }

            // Select is lazy, so the identifiers are converted only when GetReportDetails
            // enumerates them.
            var domainIdentifiers = request.CdsDeclarationIdentifiers.Select(
                x => x.ToDomain(this.m_DomainEntitiesProvider));

            // A new report helper is built for each request from the shared client factory, entity
            // provider, data provider and lookup service.
            var cdsDeclarationReports =
                new GetCdsDeclarationReportImpl(this.m_ServiceClientFactory,
                    this.m_DomainEntitiesProvider, this.m_DataProvider, this.m_LookupService)
                    .GetReportDetails(domainIdentifiers);

            Logger.Debug(l => l.Message("Mapping results to DTO's"));

            return
                new GetCdsDeclarationReportDetailsResponse
                {
                    DeclarationReportDetails = cdsDeclarationReports.Select(x => x.ToDto()).ToList()
                };
        }

        public GetLastTaxNotificationMessageResponse GetLastTaxNotificationMessage(GetLastTaxNotificationMessageRequest request)
        {
            Logger.Debug(l => l.Message("A request has been received to get Last tax notification message"));

            // A null result means the data provider holds no tax notification for this
            // declaration.
            var tarNotification = m_DataProvider.GetLastTaxNotificationMessage(request.DeclarationIdentifier.EntityId);

            if (tarNotification == null)
            {
                Logger.Debug(l => l.Message("No TAX notification exists for CDS DeclarationID: [{0}]", request.DeclarationIdentifier.EntityId));
                return new GetLastTaxNotificationMessageResponse();
            }

            // If CreateNewNotificationMessage returns null, the response still comes back, with
            // CdsMessageNotification set to null.
            var taxNotification = CreateNewNotificationMessage(tarNotification);

            return new GetLastTaxNotificationMessageResponse
                       {
                           CdsMessageNotification =
                               taxNotification != null
                                   ? CdsMessageNotificationDtoMapper.ToDto(taxNotification)
                                   : null
                       };
        }

        public UpdateCdsMessageLogActionByMessageIdResponse UpdateCdsMessageLogActionByMessageId(UpdateCdsMessageLogActionByMessageIdRequest request)
        {
            var messageId = request.MessageId;
            var messageAction = request.MessageAction;

            Logger.Debug(l => l.Message("Invoking data provider to update CDS message log action for message ID [{0}]", messageId));
            // Pure pass-through: the update is delegated to the data provider, and the empty
            // response only signals that the call returned.
            m_DataProvider.UpdateCdsMessageLogActionByMessageId(messageId, messageAction);
            return new UpdateCdsMessageLogActionByMessageIdResponse();
        }

        public SetHeliosMessageIdOnCdsMessageLogResponse SetHeliosMessageIdOnCdsMessageLog(SetHeliosMessageIdOnCdsMessageLogRequest request)
        {
            var messageId = request.MessageId;
            var heliosMessageId = request.HeliosMessageId;

            Logger.Debug(l => l.Message("Invoking data provider to set HeliosMessageID [{0}] for message ID [{1}]", heliosMessageId, messageId));
            // Stores the Helios message ID against the existing log entry identified by messageId.
            m_DataProvider.SetHeliosMessageIdOnCdsMessageLog(messageId, heliosMessageId);
            return new SetHeliosMessageIdOnCdsMessageLogResponse();
        }

        public GetAvailableCdsDeclarationsForCtcMovementResponse GetAvailableCdsDeclarationsForCtcMovement(GetAvailableCdsDeclarationsForCtcMovementRequest request)
        {
            Logger.Debug(l => l.Message("Received request to get available CdsDeclarations for a CtcMovement - using paging key [{0}]", request.NextPage));

            // NextPage is the paging key from the previous call. The provider returns one page and
            // an IsLastPage flag that tells the caller when to stop.
            var cdsDeclarations =
                m_DataProvider.GetAvailableCdsDeclarationsForCtcMovement(request.Query.ToDomain(), request.NextPage);

            var response = new GetAvailableCdsDeclarationsForCtcMovementResponse();
            var responses = new List<CdsDeclartionForCtcMovementDto>();
            foreach (var cdsDeclaration in cdsDeclarations.CdsDeclarations)
            {
                var cdsDeclartionForCtcMovementDto = new CdsDeclartionForCtcMovementDto();
                // InjectFrom copies properties with matching names and types from each record into
                // the DTO.
                cdsDeclartionForCtcMovementDto.InjectFrom(cdsDeclaration);
                responses.Add(cdsDeclartionForCtcMovementDto);
            }

            response.CdsDeclarations = responses;
            response.IsLastPage = cdsDeclarations.IsLastPage;

            Logger.Debug(l => l.Message("Returning [{0}] matching cds declarations", response.CdsDeclarations.Count));
            
            return response;
        }

        public DeleteCdsOfflineExportDeclarationResponse DeleteCdsOfflineExportDeclaration(
        DeleteCdsOfflineExportDeclarationRequest request)
        {
            var declarationIdentifier = request.CdsOfflineExportDeclarationIdentifier.ToDomain(this.m_DomainEntitiesProvider);

            // The declaration is unlinked from its job before it is deleted, so if the unlink call
            // throws, nothing is deleted.
            JobServiceClient.UnlinkCdsOfflineExportDeclarationFromJob(declarationIdentifier);

            Logger.Debug(
                l =>
                l.Message(
                "Request received to Delete Cds Offline Import Declaration with ID: [{0}] ",
                declarationIdentifier.Id));

            Logger.Debug(
            l => l.Message("Calling data provider to delete CDS Offline Import Declaration."));

            // Deletion uses the raw ID of the identifier that was just unlinked.
            m_DataProvider.DeleteCdsOfflineExportDeclaration(declarationIdentifier.Id);

            Logger.Debug(
            l =>
            l.Message("CDS Offline Import Declaration with ID: [{0}] is now deleted.",
            declarationIdentifier.Id));

            return new DeleteCdsOfflineExportDeclarationResponse();
        }

        #endregion Public Methods

        #endregion Methods
    }
}
