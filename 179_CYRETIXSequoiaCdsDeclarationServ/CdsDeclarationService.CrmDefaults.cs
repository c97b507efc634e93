/*
 * Serves the CRM default and declaration status operations of the CDS declaration service, sharing
 * the class's data provider, domain entity provider, lookup service and logger. Save operations
 * convert the incoming DTO to a domain entity, validate it, convert it to a data model, persist it
 * through the data provider and then invalidate the account lookup cache. Read operations run the
 * other way, turning data provider results into domain entities and then into DTOs for the
 * response. The status update maps the declaration identifier to a domain entity and hands its Id,
 * the status and the time to DoUpdateCdsDeclarationStatus.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.CdsDeclarationService.Model;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using System.ServiceModel;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : ICdsDeclarationService
    {
        /// <summary>
        /// Save an <see cref="CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveCrmCfspWarehouseDefaultRequest" /> which takes an
        /// <see cref="CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.CdsCrmCfspWarehouseDefaultDto" />
        /// and calls Data provider to save it
        /// </summary>
        /// <param name="request">The request wrapping the entity to save</param>
        /// <returns>A Crm Warehouse default response</returns>
        public SaveCrmCfspWarehouseDefaultResponse SaveCrmCfspWarehouseDefault(SaveCrmCfspWarehouseDefaultRequest request)
        {
            // The domain entity is built first because both the log message and the validation
            // read from it, for example its Account.Id.
            var cdsCrmCfspWarehouseDefault = request.CdsCrmCfspWarehouseDefault.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Request received to SaveCrmCfspWarehouseDefault for AccountID: [{0}]. " +
                                        "Invoking Data Provider to SaveCrmCfspWarehouseDefault", cdsCrmCfspWarehouseDefault.Account.Id));

            // The validator returns nothing, so any rejection must surface as an exception, which
            // ends the method before the data provider is called.
            ValidateCrmCfspWarehouseDefault(cdsCrmCfspWarehouseDefault);

            // The domain entity is converted back to a data model because the data provider works
            // with data models, not with domain entities or DTOs.
            m_DataProvider.SaveCrmCfspWarehouseDefault(cdsCrmCfspWarehouseDefault.ToData());

            Logger.Debug(x => x.Message("Data saved successfully"));

            // Invalidation comes after the save, so a save that throws leaves the account lookup
            // cache as it was.
            InvalidateLookupCache(typeof(IAccountLookup));

            // The response carries no data; returning without an exception is what marks success.
            return new SaveCrmCfspWarehouseDefaultResponse();
           
        }

        /// <summary>
        /// Retrieve a list of <see cref="CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.CdsDanPrefixDto" />
        /// which takes an
        /// <see cref="CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetDefermentPrefixesRequest" />
        /// and calls Data provider to retrieve it
        /// </summary>
        /// <param name="request">The request</param>
        /// <returns>A Deferment prefixes response</returns>
        public GetDefermentPrefixesResponse GetDefermentPrefixes(GetDefermentPrefixesRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to get CDS Deferment Prefixes"));

            // The result must expose Count, which the next log line reads before the rows are
            // mapped.
            var results = m_DataProvider.GetDefermentPrefixes();

            Logger.Debug(x => x.Message("Data provider returned {0} results", results.Count));

            return new GetDefermentPrefixesResponse()
                       {
                           DefermentPrefixes =
                               results
                               .Select(data =>
                                           {
                                              // Each data row becomes a new domain entity keyed by
                                              // its DanPrefixId, so the domain entity's identity
                                              // comes from the data row.
                                              var domain = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsDanPrefix>(data.DanPrefixId);
                                              // ValueInjecter copies the properties whose names
                                              // and types match from the data row onto the new
                                              // domain entity, filling in the rest of its values.
                                              Omu.ValueInjecter.StaticValueInjecter.InjectFrom(domain, data);
                                              // The filled domain entity then goes through
                                              // CdsDanPrefixDtoMapper, and ToList runs the whole
                                              // chain inside this call, so the response holds a
                                              // finished list rather than a deferred query.
                                              return domain;
                                           })                              
                               .Select(domain => CdsDanPrefixDtoMapper.ToDto(domain))
                               .ToList()
                       };

        }

        /// <summary>
        /// Retrieve a <see cref="CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.CdsCrmDeclarationDefaultDto" />
        /// which takes an
        /// <see cref="CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCrmDeclarationDefaultRequest" />
        /// and calls Data provider to retrieve it
        /// </summary>
        /// <param name="request">The request</param>
        /// <returns>A Crm Declaration default response</returns>
        public GetCrmDeclarationDefaultResponse GetCrmDeclarationDefault(GetCrmDeclarationDefaultRequest request)
        {
            var accountIdentifier = request.AccountIdentifier.ToDomain(m_DomainEntitiesProvider);

            Logger.Debug(x => x.Message("A request has been received to GetCrmDeclarationDefault for AccountID: [{0}]",
                                        accountIdentifier.Id));

            // The default is looked up by the account's Id alone, and a null result means the
            // account has no declaration default stored.
            var cdsCrmDeclarationDefaultData = m_DataProvider.GetCdsCrmDeclarationDefault(accountIdentifier.Id);

            if(cdsCrmDeclarationDefaultData == null)
            {

                Logger.Debug(x => x.Message("Data provider returned no matching CrmDeclarationDefault for AccountID: [{0}]",
                                            accountIdentifier.Id));

                // A missing default is not an error: the response comes back with
                // CdsCrmDeclarationDefault left unset, so callers must check it before use.
                return new GetCrmDeclarationDefaultResponse();
            }

            
            Logger.Debug(x => x.Message("Data provider returned CdsCrmDeclarationDefaultData with ID: [{0}]",
                            cdsCrmDeclarationDefaultData.CdsCrmDeclarationDefaultId));
            
            // Unlike the save mappings, this conversion is also given the data provider and the
            // lookup service, so building the domain entity can make further calls through them.
            var cdsCrmDeclarationDefault = cdsCrmDeclarationDefaultData.ToDomain(m_DataProvider, m_DomainEntitiesProvider, m_LookupService);
                
            
            Logger.Debug(x => x.Message("Returning mapped CrmCfspWarehouseDefault for AccountID: [{0}]",
                            accountIdentifier.Id));
            
            // Only the domain entity's DTO form goes into the response.
            return new GetCrmDeclarationDefaultResponse()
                       {
                            CdsCrmDeclarationDefault = cdsCrmDeclarationDefault.ToDto()
                       };
        }

        /// <summary>
        /// Save an <see cref="CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.SaveCrmDeclarationDefaultRequest" /> which takes an
        /// <see cref="CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.CdsCrmDeclarationDefaultDto" />
        /// and calls Data provider to save it
        /// </summary>
        /// <param name="request">The request wrapping the entity to save</param>
        /// <returns>A Crm Declaration default response</returns>
        public SaveCrmDeclarationDefaultResponse SaveCrmDeclarationDefault(SaveCrmDeclarationDefaultRequest request)
        {
            // As in the warehouse save, the domain entity comes first so the log and the
            // validation can read it, for example its Account.Id.
            var cdsCrmDeclarationDefault = request.CdsCrmDeclarationDefault.ToDomain(m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message("Request received to SaveCrmDeclarationDefault for AccountID: [{0}]. " +
                                        "Invoking Data Provider to SaveCrmDeclarationDefault", cdsCrmDeclarationDefault.Account.Id));

            // Any rejection here must surface as an exception, which stops the method before
            // anything is persisted.
            ValidateCrmDeclarationDefault(cdsCrmDeclarationDefault);

            m_DataProvider.SaveCrmDeclarationDefault(cdsCrmDeclarationDefault.ToData());

            Logger.Debug(x => x.Message("Data saved successfully"));

            // The same account lookup cache is cleared as for warehouse defaults, and only after
            // the save has returned.
            InvalidateLookupCache(typeof(IAccountLookup));

            return new SaveCrmDeclarationDefaultResponse();

        }

        /// <summary>
        /// Service method to update the <see cref="CdsDeclarationStatusLookupDto"/> for a specified
        /// <see cref="ICdsDeclaration"/>
        /// calls into the data provider to update the declaration status.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>An <see cref="UpdateCdsDeclarationStatusResponse" /> indicating the success of the service invocation.</returns>
        public UpdateCdsDeclarationStatusResponse UpdateCdsDeclarationStatus(UpdateCdsDeclarationStatusRequest request)
        {
            // The log reads the raw request values before any mapping, so it records the
            // identifier and status exactly as they arrived.
            Logger.Debug(x => x.Message("Request received to Update status of DeclarationID: [{0}] to status [{1}] ",
                                        request.CdsDeclarationIdentifier.EntityId,
                                        request.CdsDeclarationStatus.Id));

            // The identifier DTO is turned into a domain entity only to supply the Id that the
            // update uses.
            var cdsDeclarationIdentifier = request.CdsDeclarationIdentifier.ToDomain(m_DomainEntitiesProvider);

            // The status DTO and the status time are passed through unchanged, so any checks on
            // them are left to DoUpdateCdsDeclarationStatus.
            DoUpdateCdsDeclarationStatus(
                    cdsDeclarationIdentifier.Id, 
                    request.CdsDeclarationStatus,
                    request.StatusDateTime);

            // An empty response is returned, and success is shown only by the absence of an
            // exception.
            return new UpdateCdsDeclarationStatusResponse();
        }
    }
}
