/*
 * Implements declaration service operations that turn request DTOs into domain entities through
 * DomainEntitiesProvider, hand storage and lookups to DataProvider, and map results back to
 * response DTOs. After the main data step, some operations call other services built by
 * m_ServiceClientFactory: a GB declaration create starts an orchestration process, and a delete
 * unlinks jobs and agent inventory. The caller's credential is read from the current WCF
 * OperationContext and used for audit fields, linking calls, deletion checks and XML mapping.
 * Several operations build a helper object per call and pass it the shared provider and lookup
 * dependencies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common;
using CYRETIX.Sequoia.Common.Configuration;
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl.Model;
using CYRETIX.Sequoia.Legacy.Contracts;
using CYRETIX.Sequoia.Legacy.Contracts.OrchestrationEngine;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.CdsService;
using CYRETIX.Sequoia.Server.Client.EntityLinkingService;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Common.Extensions;
using System.Transactions;
using CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl;

namespace CYRETIX.Sequoia.DeclarationService
{
    public partial class DeclarationService : IDeclarationService
    {
        /// <summary>
        /// Saves the declaration first, then starts the orchestration process for it. If
        /// InvokeServerProcess throws, the exception reaches the caller even though the declaration
        /// is already saved, and the prepared response is discarded.
        /// </summary>
        public CreateAndSendGbDeclarationResponse CreateAndSendGbDeclaration(CreateAndSendGbDeclarationRequest request)
        {
            // A null or empty part number is logged as an empty string.
            Logger.Debug(x => x.Message("Received request to create and send GBDeclaration Data for Ducr [{0}] and DucrPart [{1}]", request.Declaration.DeclarationUcr,
                string.IsNullOrEmpty(request.Declaration.DeclarationUcrPartNumber) ? string.Empty : request.Declaration.DeclarationUcrPartNumber));


            // The saved entity, not the incoming DTO, supplies the Id, CreatedBy and entity
            // identifier used in the rest of this method.
            var gbCreatedDeclaration = SaveGbDeclaration(request.Declaration.ToDomain(DomainEntitiesProvider));

            var response = new CreateAndSendGbDeclarationResponse()
            {
                Declaration = gbCreatedDeclaration.ToDto()
            };

            // This identifier, built from the saved entity, is what the orchestration process
            // receives to find the declaration.
            var entityIdentifier =
            DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(gbCreatedDeclaration);

            //Pass the declaration id to the process via the OrchestrationServiceClient service call
            var orchestrationServiceClient = m_ServiceClientFactory.GetServiceClient<IOrchestrationServiceClient>();

            Logger.Debug(x => x.Message("Calling OrchestrationServiceClient InvokeServer Process for Declaration Id [{0}]",
                gbCreatedDeclaration.Id));

            // The process runs under this service's client name and the declaration's creator, not
            // the current caller's credential.
            orchestrationServiceClient.InvokeServerProcess(entityIdentifier,
                "process://process.modified.declaration", m_ClientIdentityService.ClientName, gbCreatedDeclaration.CreatedBy);

            return response;
        }

        /// <summary>
        /// Deletes by UCR and part number, then runs follow-up steps keyed by the id the provider
        /// returns.
        /// </summary>
        public DeleteDeclarationResponse DeleteDeclaration(DeleteDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Received request to Delete Declaration for Declaration Ucr [{0}], Part Number [{1}]",
                request.DeclarationUcr, request.DeclarationUcrPartNumber));

            Logger.Debug(x => x.Message("Invoking Declaration data provider to DeleteOfflineImportDeclaration"));

            var declarationId = DataProvider.DeleteDeclaration(request.DeclarationUcr, request.DeclarationUcrPartNumber);

            // Guid.Empty means no declaration matched. An empty response is returned, so deleting
            // a missing declaration is not an error, and no warehouse update or unlinking happens.
            if (declarationId == Guid.Empty)
            {
                //Wow .. not found
                return new DeleteDeclarationResponse();
            }

            UpdateDataWarehouse(declarationId, false);

            Logger.Debug(x => x.Message("Invoking Job Service to get Job currently associated with Declaration ID [{0}]", declarationId));

            // The credential must be set before the unlink calls so they run as the current
            // caller. Agent inventory is unlinked before the job.
            var entityLinkingService = m_ServiceClientFactory.GetServiceClient<IEntityLinkingServiceClient>();
            entityLinkingService.Credential = GetCredentialFromOperationContext(OperationContext.Current);
            entityLinkingService.UnlinkAgentInventoryFromDeclaration(declarationId);
            entityLinkingService.UnlinkJobFromDeclaration(declarationId);

            return new DeleteDeclarationResponse();
        }


        /// <summary>
        /// The response carries no data, so success is signalled only by the absence of an
        /// exception from SendDeclarationByIdentifier.
        /// </summary>
        public SendDeclarationResponse SendDeclaration(SendDeclarationRequest request)
        {

            var identifier = request.EntityIdentifier.ToDomain(DomainEntitiesProvider);

            SendDeclarationByIdentifier(identifier);

            return new SendDeclarationResponse();
        }


        /// <summary>
        /// For an unknown CPC code the provider result is null, and the response is returned with
        /// CpcDetail left null.
        /// </summary>
        public GetCpcDetailsResponse GetCpcDetails(GetCpcDetailsRequest request)
        {
            var response = new GetCpcDetailsResponse();

            var cpcDetailData = DataProvider.GetCpcDetails(request.CpcCode);
            if (cpcDetailData != null)
            {
                response.CpcDetail = cpcDetailData.ToDto(m_LookupService);
            }

            return response;
        }

        /// <summary>
        /// A new helper is built on each call with the data provider and CDS client. Its result is
        /// returned directly as the response.
        /// </summary>
        public GetDucrForOutOfWarehouseDeclarationResponse GetDucrForOutOfWarehouseDeclaration(GetDucrForOutOfWarehouseDeclarationRequest request)
        {
            var dimplementation = new GetDucrToUseForOutOfWarehouseDeclarationsImpl(DataProvider, this.CdsDeclarationServiceClient);

            return dimplementation.GetDucrAndPartNumberToUse(request.DeclarationIdentifier.EntityId);
        }

        /// <summary>
        /// The list is created up front, so callers always get a non-null CrmCpcDefaults, even on
        /// the early return.
        /// </summary>
        public GetCrmCpcDefaultsResponse GetCrmCpcDefaults(GetCrmCpcDefaultsRequest request)
        {
            var response = new GetCrmCpcDefaultsResponse();
            response.CrmCpcDefaults = new List<CrmCpcDefaultDto>();

            // Check parent guid not empty
            if (request.EntityIdentifier.EntityId == Guid.Empty)
            {
                // if parent child relationship not defined then return empty set
                return response;
            }

            // Each data row is mapped to a DTO through the lookup service, in the order the
            // provider returns them.
            IList<ICrmCpcDefaultData> crmCpcDefaultsData = DataProvider.GetCrmCpcDefaults(request.EntityIdentifier.EntityId);

            foreach (var item in crmCpcDefaultsData)
            {
                response.CrmCpcDefaults.Add(item.ToDto(m_LookupService));
            }

            return response;
        }

        /// <summary>
        /// Validation runs only for a non-empty list. A null or empty list skips it and still
        /// reaches ReplaceCrmCpcDefaults, with an empty defaults list.
        /// </summary>
        public SaveCrmCpcDefaultsResponse SaveCrmCpcDefaults(SaveCrmCpcDefaultsRequest request)
        {
            // Duplicate check example: codes A, B, A give a count of 3 against 2 distinct codes,
            // so the request is rejected.
            if (request.CrmCpcDefaults != null && request.CrmCpcDefaults.Any())
            {
                // check for duplicates
                if (request.CrmCpcDefaults.Count !=
                    request.CrmCpcDefaults.Select(x => x.CpcCode).Distinct().Count())
                {
                    throw new InvalidOperationException("Duplicate Customs Procedure Codes found");
                }

                // Every item must share one AccountId, and it must equal ParentAccount.EntityId.
                // Two distinct accounts, or one account that differs from the parent, both throw.
                // First() is safe here because Any() was checked above.
                var accounts = request.CrmCpcDefaults.Select(x => x.AccountId).Distinct().ToArray();
                if (accounts.Count() > 1 || accounts.First() != request.ParentAccount.EntityId)
                {
                    throw new InvalidOperationException("Cannot save CPC defaults for different CRM Account records");
                }
            }

            IList<ICrmCpcDefaultData> defaults = new List<ICrmCpcDefaultData>();
            if (request.CrmCpcDefaults != null)
            {
                foreach (var item in request.CrmCpcDefaults)
                {
                    defaults.Add(item.ToData(m_LookupService));
                }
            }

            // The parent account id passed here is checked against the items only when the list is
            // non-empty.
            DataProvider.ReplaceCrmCpcDefaults(request.ParentAccount.EntityId, defaults);
            return new SaveCrmCpcDefaultsResponse();
        }

        /// <summary>
        /// Returns whatever reasons DeclarationDeletion produces for this declaration and the
        /// caller's UserId. Nothing is deleted here.
        /// </summary>
        public CanDeleteDeclarationResponse CanDeleteDeclaration(CanDeleteDeclarationRequest request)
        {
            ICredential credential = GetCredentialFromOperationContext(OperationContext.Current);

            var declarationDeletion = new DeclarationDeletion(m_ServiceClientFactory);
            var reasons = declarationDeletion.CanDeleteDeclaration(request.DeclarationIdentifier.ToDomain(DomainEntitiesProvider), credential.UserId);

            return new CanDeleteDeclarationResponse() { Reasons = reasons };
        }

        /// <summary>
        /// Update an existing GB declaration
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public UpdateGbDeclarationResponse UpdateGbDeclaration(UpdateGbDeclarationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to update Gb Declaration with ID [{0}]",
                request.GbDeclaration.DeclarationId));

            // Obtain audit information
            var credential = GetCredentialFromOperationContext(OperationContext.Current);

            // Create domain entity from input
            var gbDeclarationData = request.GbDeclaration.ToDomain(DomainEntitiesProvider);

            // For audit purposes
            gbDeclarationData.ModifiedBy = credential.UserId;
            // Local server time is recorded, not UTC.
            gbDeclarationData.ModifiedOn = DateTime.Now;

            // Perform our business validation on the Declaration
            ValidateGbDeclaration(gbDeclarationData);

            // Update existing GB Declaration 
            var updatedGbDeclaration = DataProvider.UpdateGbDeclaration(gbDeclarationData);

            // Uses the id of the stored result from UpdateGbDeclaration, and runs only after
            // validation and the update have succeeded.
            AfterDeclarationSaved(new AfterDeclarationSavedRequest{DeclarationId = updatedGbDeclaration.Id});

            return new UpdateGbDeclarationResponse{ GbDeclaration = updatedGbDeclaration.ToDto() };
        }

        /// <summary>
        /// The full XML payload is written to the debug log before mapping.
        /// </summary>
        public MapXmlToGbDeclarationResponse MapXmlToGbDeclaration(MapXmlToGbDeclarationRequest request) 
        {
            Logger.Debug(x => x.Message("Processing request to map XML [{0}] to a Gb Declaration", request.Xml));

            // The mapper gets the caller's credential and the data provider, along with
            // serialization and lookup services.
            var declarationToDriveAccount = new XmlToGbDeclarationMapper(m_XmlSerialization, DomainEntitiesProvider,
                m_LookupService, GetCredentialFromOperationContext(OperationContext.Current), DataProvider).DoMapping(request.Xml);

            var response = new MapXmlToGbDeclarationResponse();
            // If the mapping yields null, the response is returned with GbDeclarationDto null
            // rather than as a fault.
            if (declarationToDriveAccount != null)
            {
                response.GbDeclarationDto = declarationToDriveAccount.ToDto();
            }

            return response;
        }

        public AfterDeclarationDeletedResponse AfterDeclarationDeleted(AfterDeclarationDeletedRequest request)
        {
            // A new CFSP helper is built per call with the shared lookup, client factory, entity
            // provider and data provider.
            var declarationService = new CfspDeclarationServiceImpl(m_LookupService, m_ServiceClientFactory, DomainEntitiesProvider, DataProvider);

            // Maintenance is passed LicenseChecker and only the entity id of the deleted
            // declaration.
            declarationService.MaintainCfspDeclarationAfterDeletion(LicenseChecker, request.DeclarationIdentifier.EntityId);
            return new AfterDeclarationDeletedResponse();
        }
    }
}
