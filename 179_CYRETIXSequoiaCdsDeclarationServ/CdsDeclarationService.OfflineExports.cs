namespace CYRETIX.Sequoia.CdsDeclarationService
{
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
    using CYRETIX.Sequoia.CdsDeclarationService.Impl;
    using CYRETIX.Sequoia.CdsDeclarationService.Model;
    using CYRETIX.Sequoia.Common.Domain;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.DataProvider.Contracts;
    using CYRETIX.Sequoia.Server.Client.HeliosGatewayService;
    using CYRETIX.Sequoia.Server.Client.JobService;
    using CYRETIX.Sequoia.Service.Common.FaultHandling;
    using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
    using CYRETIX.Sequoia.Service.Contracts.CdsService;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.ServiceModel;
    using FaultReason = System.ServiceModel.FaultReason;

    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        /// <summary>
        /// Saves an offline export CDS declaration to the CDS service.
        /// </summary>
        /// <param name="request">Request containing offline export CDS declaration to be saved.</param>
        /// <returns>Response object containing the results of the save operation.</returns>
        /// <exception cref="FaultException{CdsOfflineExportDeclarationValidationFault}">Thrown if the request data fails validation.</exception>
        [OperationBehavior(TransactionScopeRequired = false)]
        public SaveOfflineExportDeclarationResponse SaveOfflineExportDeclaration(SaveOfflineExportDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to save a CDS offline export declaration matching Unique Consignment Reference: [{0}]", request.CdsOfflineExportDeclaration.UniqueConsignmentReference));

            ICdsOfflineExportDeclaration cdsOfflineExportDeclaration = CdsOfflineExportDeclarationMapper.ToDomain(request.CdsOfflineExportDeclaration, m_DomainEntitiesProvider);
            IList<string> validationMessages = ValidateDomainObject(cdsOfflineExportDeclaration);

            if (validationMessages.Any())
            {
                var validationFault = new CdsOfflineExportDeclarationValidationFault() { ValidationErrors = validationMessages };
                throw new FaultException<CdsOfflineExportDeclarationValidationFault>(validationFault, new FaultReason("CDS Offline Export Declaration is Invalid"));
            }

            var savedCdsOfflineExportDeclaration = new SaveOfflineExportDeclarationImpl(m_DataProvider, m_DomainEntitiesProvider, m_LookupService).UpsertOfflineExportDeclaration(cdsOfflineExportDeclaration);

            LinkOleToJob(savedCdsOfflineExportDeclaration);

            return new SaveOfflineExportDeclarationResponse();
        }

        /// <summary>
        /// Links the OLE to jobheader if the provided entity is not linked with a job.
        /// </summary>
        /// <param name="savedCdsOfflineExportDeclaration">The saved declaration.</param>
        private void LinkOleToJob(ICdsOfflineExportDeclaration savedCdsOfflineExportDeclaration)
        {
            var entityIdentifier = savedCdsOfflineExportDeclaration.Parent as IEntityIdentifier;
            if (entityIdentifier != null)
            {
                if (entityIdentifier.EntityType != "IJobHeader")
                {
                    //this declaration is not linked to job.
                    return;
                }

                //Job is linked. We can link the OLE to the job.
                var jobEntityIdentifier = entityIdentifier;
                Logger.Debug(x => x.Message("About to invoke LinkCdsExportDeclarationToJob on job service service for JobHeader ID {0} and OLE ID {1}",
                    jobEntityIdentifier.Id, savedCdsOfflineExportDeclaration.Id));

                var oleEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineExportDeclaration>(savedCdsOfflineExportDeclaration.Id);
                JobServiceClient.LinkCdsOfflineExportDeclarationToJob(
                   jobEntityIdentifier,
                   oleEntityIdentifier);
            } 
            else
            {
                Logger.Debug(x => x.Message("The parent entity identifier is null. Attempting to get linked job from Job service"));
                // if parentEntityIdentifier is null, call the JS to get the job that is linked with this OLE if there's any.
                var oleEntityIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsOfflineExportDeclaration>(savedCdsOfflineExportDeclaration.Id);
                var jobEntity = JobServiceClient.GetJobLinkedWithCdsOfflineExportDeclaration(oleEntityIdentifier);
                if (jobEntity != null)
                {
                    PublishPubSubMessage(jobEntity, "jobLinksUpdate");
                }
            }

        }

        /// <summary>
        /// Retrieves the CDS offline export declaration that matches the provided UCR.
        /// </summary>
        /// <param name="request">Request containing the identifier of the CDS offline export declaration to be retrieved.</param>
        /// <returns>Response object containing the CDS offline export declaration.</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetCdsOfflineExportDeclarationResponse GetCdsOfflineExportDeclaration(GetCdsOfflineExportDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch CDS offline export declaration for UCR matching: [{0}]", request.UniqueConsignmentReference));

            var dataModelInstance = m_DataProvider.GetCdsOfflineExportDeclarationByUniqueConsignmentReference(request.UniqueConsignmentReference);

            return new GetCdsOfflineExportDeclarationResponse()
            {
                CdsOfflineExportDeclarationDto = dataModelInstance != null
                    ? dataModelInstance.ToDomain(m_DomainEntitiesProvider, m_LookupService).ToDto()
                    : null
            };
        }

        // DeleteCdsOfflineExportDeclaration: duplicate of the copy in CdsDeclarationService.MessageLogs.cs (this one is another version), which builds

        // GetCdsOfflineExportDeclarationInformation: duplicate of the copy in CdsDeclarationService.FindDeclarations.cs (this one is another version: its Impl class and request field are declared nowhere), which builds

        /// <summary>
        /// Gets the raw XML for a export offline declaration sent to QUASALIX.  This method should only be called at the Helios gateway
        /// as the gateway will update DCT.
        /// </summary>
        /// <param name="request">Request containing the HeliosMessageId of the declaration</param>
        /// <returns>Response containing the raw XML of the declaration</returns>
        [OperationBehavior(TransactionScopeRequired = false)]
        public GetRawOfflineExportMessageResponse GetRawOfflineExportMessage(GetRawOfflineExportMessageRequest request)
        {
            Logger.Debug(x =>x.Message("About to invoke Helios gateway to get the raw XML message for HeliosMessageID: [{0}]", request.HeliosMessageId));

            try
            {
                string rawOfflineDeclaration = HeliosGatewayServiceClient.GetXmlMessageForExport(request.HeliosMessageId);
                return new GetRawOfflineExportMessageResponse { Message = rawOfflineDeclaration };
            }
            catch (Exception e)
            {
                Logger.Error(x => x.Message("An unexpected error occurred attempting to invoke the Helios gateway to get the raw XML message for HeliosMessageID: [{0}]", request.HeliosMessageId).Exception(e));
                throw;
            }
        }
    }
}
