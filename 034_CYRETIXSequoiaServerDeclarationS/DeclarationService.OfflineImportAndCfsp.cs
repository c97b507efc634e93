/*
 * Handles offline import declarations and CFSP summaries for the declaration service. Offline
 * import create, update and delete run inline. Each maps the request DTO to a domain object and
 * checks the store through DataProvider. It stamps the caller's user id from the WCF operation
 * context, persists the record, then runs job association, AfterDeclarationSaved and a data
 * warehouse update, in that order. The CFSP methods pass the work to a new
 * CfspDeclarationServiceImpl on every call. They map the result back to a DTO only when the result
 * is not null.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.JobService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;

namespace CYRETIX.Sequoia.DeclarationService
{
    public partial class DeclarationService : IDeclarationService
    {
        #region Exposed Members

        /// <summary>
        /// Creates a declaration only when no existing one has the same Ducr and part number; a
        /// duplicate ends the call before anything is written.
        /// </summary>
        public CreateOfflineImportDeclarationResponse CreateOfflineImportDeclaration(CreateOfflineImportDeclarationRequest request)
        {
            // A missing DTO raises a plain InvalidOperationException, not the typed validation
            // fault used for duplicates below.
            if (request.DeclarationToCreate == null)
            {
                Logger.Error(x => x.Message("Error: Input dto for OLI Declaration (CreateOfflineImportDeclaration) is null"));
                throw new InvalidOperationException("Error: Input dto for OLI Declaration (CreateOfflineImportDeclaration) is null");
            }

            // A null or empty part number is logged as an empty string so the message keeps its
            // shape.
            Logger.Debug(x => x.Message("Received request to Create Offline Import Declaration with Ducr [{0}] and DucrPartNumber [{1}]", request.DeclarationToCreate.DeclarationUcr, string.IsNullOrEmpty(request.DeclarationToCreate.DeclarationUcrPartNumber) ? string.Empty : request.DeclarationToCreate.DeclarationUcrPartNumber));

            // The credential is read once here and reused for CreatedBy and for job association
            // after the save.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            var response = new CreateOfflineImportDeclarationResponse();

            Logger.Debug("Invoking Declaration data provider to CreateOfflineImportDeclaration");
            IOfflineImportDeclaration domainObject = request.DeclarationToCreate.ToDomain(DomainEntitiesProvider);

            // The duplicate check uses the mapped domain values, so it matches exactly the key
            // that would be persisted.
            if (DataProvider.GetOfflineImportDeclaration(domainObject.DeclarationUcr, domainObject.DeclarationUcrPartNumber) != null)
            {
                string errorMessage = string.Format("An Offline Import Declaration with Ducr [{0}] and part number [{1}] already exists", domainObject.DeclarationUcr, string.IsNullOrEmpty(domainObject.DeclarationUcrPartNumber) ? string.Empty : domainObject.DeclarationUcrPartNumber);
                Logger.Error(x => x.Message(errorMessage));

                // The typed fault carries a one-item error list, so callers can catch
                // OfflineImportDeclarationValidationFault and show the message.
                throw new FaultException<OfflineImportDeclarationValidationFault>(new OfflineImportDeclarationValidationFault { ValidationErrors = new List<String> { errorMessage} });
            }
            
            // CreatedBy is set only after the duplicate check has passed, just before persisting.
            domainObject.CreatedBy = credential.UserId;

            // Later steps use the object the provider returns, so they see its stored Id rather
            // than the mapped input.
            IOfflineImportDeclaration createdDomainDeclaration = DataProvider.CreateOfflineImportDeclaration(domainObject);
            ProcessJobAssociationRequirements(createdDomainDeclaration, credential);

            // The post-save step gets only the new Id and must run after the create has committed
            // the record.
            AfterDeclarationSaved(new AfterDeclarationSavedRequest { DeclarationId = createdDomainDeclaration.Id });
            IOfflineImportDeclaration createdDeclaration = createdDomainDeclaration;

            response.CreatedDeclaration = createdDeclaration.ToDto();
            // The warehouse update runs last, after the DTO is built, for the newly created Id.
            UpdateDataWarehouse(createdDeclaration.Id, false);

            return response;
        }

        /// <summary>
        /// The update needs an existing primary key; an unknown Id throws InvalidOperationException
        /// before any write.
        /// </summary>
        public UpdateOfflineImportDeclarationResponse UpdateOfflineImportDeclaration(UpdateOfflineImportDeclarationRequest request)
        {
            if (request.DeclarationToUpdate == null)
            {
                Logger.Error(x => x.Message("Error: Input dto for OLI Declaration (UpdateOfflineImportDeclaration) is null"));
                throw new InvalidOperationException("Error: Input dto for OLI Declaration (UpdateOfflineImportDeclaration) is null");
            }

            Logger.Debug(x => x.Message("Received request to Update Offline Import Declaration for declaration id [{0}]", request.DeclarationToUpdate.DeclarationId));

            Logger.Debug("Invoking Declaration data provider to UpdateOfflineImportDeclaration");
            IOfflineImportDeclaration domainObject = request.DeclarationToUpdate.ToDomain(DomainEntitiesProvider);

            if (DataProvider.GetOfflineImportDeclaration(domainObject.Id) == null)
            {
                string errorMessage = String.Format("Error: OfflineImportDeclaration with PrimaryKey [{0}] does not exist", domainObject.Id);
                Logger.Error(x => x.Message(errorMessage));
                throw new InvalidOperationException(errorMessage);
            }
            // Only ModifiedBy is stamped here; CreatedBy comes from whatever the mapped DTO holds.
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            domainObject.ModifiedBy = credential.UserId;

            DataProvider.UpdateOfflineImportDeclaration(domainObject);
            // Job association uses the mapped input object, not a record reloaded after the
            // update.
            ProcessJobAssociationRequirements(domainObject, credential);

            AfterDeclarationSaved(new AfterDeclarationSavedRequest { DeclarationId = domainObject.Id });

            UpdateDataWarehouse(domainObject.Id, false);

            // The response is empty; success is shown only by the absence of an exception.
            return new UpdateOfflineImportDeclarationResponse();
        }


        /// <summary>
        /// The declaration is detached from its job before its record is deleted; the request's
        /// DeclarationId is used without validation.
        /// </summary>
        public DeleteOfflineImportDeclarationResponse DeleteOfflineImportDeclaration(DeleteOfflineImportDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Delete Offline Import Declaration for Declaration ID [{0}]", request.DeclarationId));

            Logger.Debug(x => x.Message("Invoking Job Service to get Job currently associated with Declaration ID [{0}]", request.DeclarationId));
            ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);
            // A job service client is built per call with the caller's credential, so the lookup
            // and unlink run under that identity.
            IJobServiceClient jobServiceClient = new JobServiceClient(Properties.Settings.Default.JobServiceEndpointName, credential, DomainEntitiesProvider);
            // A null result means no job is linked, and the unlink call is skipped.
            IUniqueIdentifier associatedJobHeader = jobServiceClient.GetJobLinkedWithDeclaration(request.DeclarationId, DomainEntitiesProvider);
            if (associatedJobHeader != null)
            {
                Logger.Debug(x => x.Message("Unlinking Declaration ID [{0}] from Job ID [{1}]", request.DeclarationId, associatedJobHeader.Id));
                jobServiceClient.UnlinkDeclaration(request.DeclarationId);
            }

            Logger.Debug(x => x.Message("Invoking Declaration data provider to DeleteOfflineImportDeclaration"));
            // If the unlink throws, this delete is never reached and the declaration stays linked
            // and stored.
            DataProvider.DeleteOfflineImportDeclaration(request.DeclarationId);

            // The warehouse is updated with the Id of the record just deleted.
            UpdateDataWarehouse(request.DeclarationId, false);

            return new DeleteOfflineImportDeclarationResponse();
        }


        /// <summary>
        /// The created summary comes from the impl together with LicenseChecker; a null result
        /// leaves CreatedCfspFrontierSummary unset rather than failing.
        /// </summary>
        public CreateCfspFrontierSummaryResponse CreateCfspFrontierSummary(CreateCfspFrontierSummaryRequest request)
        {
            var impl = new CfspDeclarationServiceImpl(m_LookupService, m_ServiceClientFactory, DomainEntitiesProvider, DataProvider);

            ICfspDeclarationFrontierSummary domainObject = impl.CreateCfspFrontierSummary(request.CfspDeclarationFrontierSummaryToCreate.ToDomain(DomainEntitiesProvider), LicenseChecker);

            var response = new CreateCfspFrontierSummaryResponse();

            if (domainObject != null)
            {
                response.CreatedCfspFrontierSummary = domainObject.ToDto();
            }

            return response;
        }

        /// <summary>
        /// Follows the same path as create; the caller gets an empty
        /// UpdatedCfspDeclarationFrontierSummary when the impl returns null.
        /// </summary>
        public UpdateCfspFrontierSummaryResponse UpdateCfspFrontierSummary(UpdateCfspFrontierSummaryRequest request)
        {
            var impl = new CfspDeclarationServiceImpl(m_LookupService, m_ServiceClientFactory, DomainEntitiesProvider, DataProvider);

            ICfspDeclarationFrontierSummary domainObject = impl.UpdateCfspFrontierSummary(request.CfspDeclarationFrontierSummaryToUpdate.ToDomain(DomainEntitiesProvider), LicenseChecker);

            var response = new UpdateCfspFrontierSummaryResponse();

            if (domainObject != null)
            {
                response.UpdatedCfspDeclarationFrontierSummary = domainObject.ToDto();
            }

            return response;
        }

        /// <summary>
        /// Same delegation for supplementary summaries; a null result from the impl leaves
        /// UpdatedCfspSupplementarySummary unset.
        /// </summary>
        public UpdateCfspSupplementarySummaryResponse UpdateCfspSupplementarySummary(UpdateCfspSupplementarySummaryRequest request)
        {
            var impl = new CfspDeclarationServiceImpl(m_LookupService, m_ServiceClientFactory, DomainEntitiesProvider, DataProvider);

            ICfspSupplementarySummary domainObject = impl.UpdateCfspSupplementarySummary(request.CfspSupplementarySummaryToUpdate.ToDomain(DomainEntitiesProvider), LicenseChecker);

            var response = new UpdateCfspSupplementarySummaryResponse();

            if (domainObject != null)
            {
                response.UpdatedCfspSupplementarySummary = domainObject.ToDto();
            }

            return response;
        }

        #endregion
    }
}
