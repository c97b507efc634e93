/*
 * Handles saving CDS declarations and reading declaration types and declaration summaries.
 * SaveDeclaration maps the incoming DTO to a domain entity and rejects it before any write if it
 * carries an associated offline export declaration id or fails validation. It then runs the UCR
 * and part combination step and the business logic, checks optimistic concurrency and stamps the
 * audit fields. Only after the Helios gateway upsert does it persist the declaration, save final
 * supplementary details for IMQ declarations, and use the database key for associations, the
 * warehouse update and a job update message. The read methods map data-provider rows to DTOs and
 * fill string-keyed reference data through the lookup service.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Common.Extensions;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using Omu.ValueInjecter;
using LookupServiceExtensions = CYRETIX.Sequoia.Client.Service.Contracts.Lookup.LookupServiceExtensions;
using StringComparison = System.StringComparison;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    /// <summary>
    /// CdsDeclarationService component used to communicate with database
    /// Component expects caller to take care of the transaction
    /// </summary>
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        #region public methods

        /// <summary>
        /// Saves the CDS declaration.
        /// </summary>
        /// <param name="request">The <see cref="SaveDeclarationRequest"/> request containing the CDS declaration to save</param>
        /// <returns>The saved CDS declaration identifier and its row version.</returns>
        public SaveDeclarationResultInformationResponse SaveDeclaration(SaveDeclarationRequest request)
        {
            // Mapping comes first so that validation, the business rules and the save all work on
            // the domain entity; the DTO is still read afterwards for the LRN and the offline
            // export link.
            var simpleDeclaration = CdsDeclarationDtoMapper.ToDomain(request.DeclarationToSave, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Received a request to SaveDeclaration with LRN: [{0}]", request.DeclarationToSave.LocalReferenceNumber));

            // A declaration with an associated offline export declaration id is refused with an
            // update conflict fault before validation, so nothing is written or sent to the
            // gateway for it.
            if (request.DeclarationToSave.AssociatedOfflineExportDeclarationId.HasValue)
            {

                Logger.Error(x => x.Message("Received a request to SaveDeclaration with LRN: [{0}], this declaration should not be saved as Associated Offline Export Declaration", request.DeclarationToSave.LocalReferenceNumber));
                // ReSharper disable NotResolvedInText
                throw new FaultException<CdsDeclarationUpdateConflictFault>(new CdsDeclarationUpdateConflictFault(), new FaultReason("This CDS declaration should not be saved as Associated Offline Export Declaration"));
            }

            // Any validation message at all aborts the save, and the full list goes back to the
            // caller inside the validation fault.
            var validationErrors = ValidateDomainObject(simpleDeclaration);
            if (validationErrors.Any())
            {

                throw new FaultException<CdsDeclarationValidationFault>(new CdsDeclarationValidationFault
                {
                    ValidationErrors = validationErrors
                }, new FaultReason("CDS Declaration is Invalid"));
            }

            // This step runs before the business logic and the save, so anything it sets is
            // included in what is persisted.
            SetDeclarationUcrAndPartCombination(simpleDeclaration);

            PerformBusinessLogicOnCdsDeclaration(simpleDeclaration);

            // Stays null for a new declaration, and is used below both as the concurrency check
            // value and as the marker for a first save.
            int? rowVersion = null;

            // An empty Guid marks a declaration that has never been saved, so there is no stored
            // row version to compare.
            if (simpleDeclaration.Id != Guid.Empty)
            {
                // simplified declaration is being updated
                // we need to check a row version against this already in the database

                rowVersion = m_DataProvider.GetRowVersionOfDeclaration(simpleDeclaration.Id);
                // Optimistic concurrency: a stored version newer than the one the client loaded
                // means the client edited a stale copy. Example: stored 5 with incoming 4 throws,
                // and stored 5 with incoming 5 continues. A null stored version makes the lifted
                // comparison false, so no fault is raised.
                if (rowVersion > simpleDeclaration.RowVersion)
                {
                    // ReSharper disable NotResolvedInText
                    throw new FaultException<CdsDeclarationUpdateConflictFault>(new CdsDeclarationUpdateConflictFault(), new FaultReason("Current row version is greater"));
                }
            }


            Logger.Debug(x => x.Message("About to determine user credential to set"));
            var credentialId = OperationContext.Current.GetCredential(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Current credential is {0} ", credentialId.UserId));

            // Null here covers both a new declaration and a missing stored row version, and both
            // are treated as a first save: CreatedBy and CreatedOn are set, and ModifiedBy keeps
            // its mapped value.
            if (rowVersion == null) //if the original entity is null (in the upsert, that mean initial save)
            {
                Logger.Debug(x => x.Message("No row version set, so setting CreatedBy to {0}", credentialId.UserId));
                simpleDeclaration.CreatedBy = credentialId.UserId;
                simpleDeclaration.CreatedOn = DateTime.Now;
            }
            else if (credentialId != null && credentialId.UserId != Guid.Empty)
            {
                Logger.Debug(x => x.Message("Updating ModifiedBy to {0}", credentialId.UserId));
                simpleDeclaration.ModifiedBy = credentialId.UserId;
            }
            // ModifiedOn is stamped on every save, including the first, so a new declaration gets
            // CreatedOn and ModifiedOn from two separate DateTime.Now calls.
            simpleDeclaration.ModifiedOn = DateTime.Now;

            //call Helios before saving the declaration
            CallHeliosGatewayToUpsertDeclaration(simpleDeclaration);

            // The gateway call comes just before this write, so if that call throws, this save is
            // not reached. The result supplies the primary key and the new row version.
            ISaveCdsDeclarationResultData result = m_DataProvider.SaveDeclaration(simpleDeclaration.ToData());

            // Only IMQ declarations, compared case-insensitively, get final supplementary
            // declaration details. Those details are built from the save result, so this block
            // must follow the save.
            if ("IMQ".Equals(simpleDeclaration.DeclarationType, StringComparison.InvariantCultureIgnoreCase))
            {
                var finSupDeclarationData = PopulateCfspFsdData(result, simpleDeclaration);
                m_DataProvider.SaveCdsCfspFsdDetails(finSupDeclarationData);
            }

            // Built from the database key rather than the incoming Id, so a newly created
            // declaration uses its assigned key for the associations, warehouse update, message
            // and response that follow.
            var savedDeclarationIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<ICdsDeclaration>(result.PrimaryKey);

            // maintain entity associations
            // we need to maintain all associations regardless of what type of record is saved
            PerformEntityAssociations(simpleDeclaration, savedDeclarationIdentifier);


            UpdateDataWarehouseDb(savedDeclarationIdentifier);

            // Runs last among the side effects, after the associations and the warehouse update,
            // with the credential taken from the current operation context.
            PublishJobUpdateMessageForAssociatedDeclaration(savedDeclarationIdentifier, GetCredentialFromOperationContext(OperationContext.Current));


            // RowVersion comes from the save result, so the client must send it back on its next
            // update to pass the concurrency check. The created fields echo the domain entity.
            return new SaveDeclarationResultInformationResponse
            {
                SaveCdsDeclarationResponse = new CdsSaveDeclarationResultInformationDto
                {
                    CdsDeclarationIdentifier = savedDeclarationIdentifier.ToDto(),
                    RowVersion = result.RowVersion,
                    DeclarationStatus = simpleDeclaration.DeclarationStatus.ToDto(),
                    CreatedOn = simpleDeclaration.CreatedOn,
                    CreatedBy = simpleDeclaration.CreatedBy,
                    StatusDateTime = simpleDeclaration.StatusDateTime
                }
            };
        }


        /// <summary>
        /// This method gets the available declaration types for a customer declaration procedure
        /// </summary>
        public GetAvailableDeclarationTypesResponse GetAvailableDeclarationTypes(GetAvailableDeclarationTypesRequest request)
        {
            // Only the Id of this identifier is used, as the key for the data provider's
            // declaration type query.
            var procedureIdentifier = m_DomainEntitiesProvider.MakeEntityIdentifier<IEntityIdentifier>(request.RequestedCdsDeclarationTypeIdentifier.EntityId);
            Logger.Debug(x => x.Message("Processing request to get CDS Declaration Types"));
            
            var results = m_DataProvider.GetDeclarationTypes(procedureIdentifier.Id);
            
            
            Logger.Debug(x => x.Message(string.Format("Data provider returned {0} CDS Declaration Types", results.Count)));

            return new GetAvailableDeclarationTypesResponse
            {
                DeclarationTypes = results
                .Select(data =>
                {
                    // Each row becomes a domain entity keyed by its DeclarationTypeId. InjectFrom
                    // then copies the properties that have matching names and types, and the
                    // entity is mapped to a DTO.
                    var domain = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationType>(data.DeclarationTypeId);
                    domain.InjectFrom(data);
                    return domain;
                })
                .Select(domain => domain.ToDto())
                .ToList()
            };
        }

        /// <summary>
        /// Get CDS Declaration information 
        /// </summary>
        /// <param name="request">Request containing query for CDS declarations</param>
        /// <returns>CDS declarations</returns>
        public GetCdsDeclarationInformationResponse GetCdsDeclarationInformation(GetCdsDeclarationInformationRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get CDS Declaration Information"));

            IList<ICdsDeclarationInformationData> dataCdsDeclarationInformations = m_DataProvider.GetCdsDeclarationInformationDataList(request.Query.ToDomain());

            var result = new GetCdsDeclarationInformationResponse();

            // A null list from the provider returns a response whose CdsDeclarationInformationList
            // is left unset rather than empty.
            if (dataCdsDeclarationInformations == null) return result;

            result.CdsDeclarationInformationList = dataCdsDeclarationInformations.Select(data =>
            {
                /*
                 * Two types of ref. data have to be mapped manually
                 * 1. lookup & mapping by int ID
                 * 2. lookup & mapping by string ID
                 */
                var dto = new CdsDeclarationInformationDto();
                dto.InjectFrom(data); // mapping primitive data & int ref data
                // Each row makes two lookup service calls, and each call is filtered by an Id
                // expression built from the row's string id.
                dto.InternalDeclarationType = LookupServiceExtensions // mapping string ref data
                    .GetSingleLookup<ICdsInternalDeclarationTypeLookup>(m_LookupService, String.Format("Id = '{0}'", data.InternalDeclarationTypeId))
                    .ToDto();
                dto.DeclarationStatus = LookupServiceExtensions // mapping string ref data
                    .GetSingleLookup<ICdsDeclarationStatusLookup>(m_LookupService, String.Format("Id = '{0}'", data.DeclarationStatusId))
                    .ToDto();
                // Final supplementary details are copied only when present; otherwise the DTO
                // property keeps its default.
                if (data.FinalSupplementaryDeclarationDetails != null)
                {
                    dto.FinalSupplementaryDeclarationDetails = new CdsFinalSupplementaryDeclarationDetailsDto();
                    dto.FinalSupplementaryDeclarationDetails.InjectFrom(data.FinalSupplementaryDeclarationDetails);
                }
                return dto;
            }).ToList();

            return result;
        }
        #endregion public methods
    }
}
