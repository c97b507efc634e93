/*
 * Serves read requests for CDS reference data and an account's warehouse default. Each method
 * fetches raw records from m_DataProvider and turns each record into a domain entity that
 * m_DomainEntitiesProvider creates under the record's id. The entity is filled from the record and
 * then mapped to a DTO for the response. The methods share only the logger, the two providers and,
 * for the warehouse default, m_LookupService, so they can be called in any order.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CdsDeclarationService
{
    public partial class CdsDeclarationService : CYRETIX.Sequoia.Service.Contracts.CdsService.ServiceContracts.ICdsDeclarationService
    {
        /// <summary>
        /// Entities are built lazily inside Select, so entity creation, property copying and DTO
        /// mapping all run per record when ToList enumerates at the end.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsRepresentationsResponse GetRepresentations(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsRepresentationsRequest request) {
            Logger.Debug(x => x.Message("Processing request to get CDS Representations"));
            var results = m_DataProvider.GetRepresentations();
            // Count is read before any mapping, so the logged number is the raw record count and
            // matches the number of DTOs returned.
            Logger.Debug(x => x.Message(string.Format("Data provider returned {0} results", results.Count)));
            return new CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCdsRepresentationsResponse {
                    Representations = results.Select(data =>
                            {
                                // The entity is created with the record's id first, then
                                // InjectFrom copies every property whose name and type match from
                                // the data record onto it.
                                var domain = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsRepresentation>(data.RepresentationId);
                                domain.InjectFrom(data);
                                return domain;
                            })
                            .Select(domain => CdsRepresentationDtoMapper.ToDto(domain))
                            .ToList()
                };
        }
        
        /// <summary>
        /// Unlike the other list methods, this one sets only Mode and Description on each entity
        /// rather than copying all matching properties.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetTransportModesResponse GetTransportModes(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetTransportModesRequest request) {
            Logger.Debug(x => x.Message("About to fetch CDS Transport Modes"));
            var results = m_DataProvider.GetTransportModes();
            // A null or empty result returns a response whose TransportModes is left at its
            // default, not an empty list.
            if (results == null || !results.Any())
            {
                Logger.Debug(x => x.Message("No CDS Transport modes were retrieved by the data proivider"));
                return new GetTransportModesResponse();
            }
            // ToList materialises all domain entities before the "Returning" log line, so the log
            // follows entity creation rather than preceding it.
            var domain = results.Select(x =>
                    {
                        var domainEntity = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsTransportMode>(x.TransportModeId);
                        domainEntity.Mode = x.Mode;
                        domainEntity.Description = x.Description;
                        return domainEntity;
                    })
                    .ToList();
            Logger.Debug(x => x.Message("Returning Transport Modes"));
            return new CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetTransportModesResponse {
                    TransportModes = domain.Select(x => CdsTransportModeDtoMapper.ToDto(x))
                            .ToList()
                };
        }
        
        /// <summary>
        /// Follows the same per-record create, inject and map path as GetRepresentations, keyed on
        /// TransportTypeId.
        /// </summary>
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetTransportTypesResponse GetTransportTypes(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetTransportTypesRequest request) {
            Logger.Debug(x => x.Message("Processing request to get CDS Transport Types"));
            var results = m_DataProvider.GetTransportTypes();
            // The logged Count is the raw record count, which is also the number of DTOs returned.
            Logger.Debug(x => x.Message(string.Format("Data provider returned {0} results", results.Count)));
            return new CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetTransportTypesResponse {
                    TransportTypes = results.Select(data =>
                            {
                                var domain = m_DomainEntitiesProvider.CreateSequoiaEntity<ICdsTransportType>(data.TransportTypeId);
                                domain.InjectFrom(data);
                                return domain;
                            })
                            .Select(domain => CdsTransportTypeDtoMapper.ToDto(domain))
                            .ToList()
                };
        }
        
        public CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCrmCfspWarehouseDefaultResponse GetCrmCfspWarehouseDefault(CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts.GetCrmCfspWarehouseDefaultRequest request) {
            // The request's identifier DTO is converted to a domain identifier, and only its Id is
            // used for the lookup and the log messages.
            var accountIdentifier = EntityIdentifierDtoMapper.ToDomain(request.AccountIdentifier, m_DomainEntitiesProvider);
            Logger.Debug(x => x.Message(string.Format("A request has been received to GetCrmCfspWarehouseDefault for AccountID: [{0}]", accountIdentifier.Id)));
            var cdsCrmCfspWarehouseDefaultData = m_DataProvider.GetCdsCrmCfspWarehouseDefault(accountIdentifier.Id);
            // When no default exists for the account, the response comes back with
            // CdsCrmCfspWarehouseDefault unset rather than an error.
            if (cdsCrmCfspWarehouseDefaultData == null) {
                Logger.Debug(x => x.Message(string.Format("Data provider returned no matching CrmCfspWarehouseDefault for AccountID: [{0}]", accountIdentifier.Id)));
                return new GetCrmCfspWarehouseDefaultResponse();
            }
            Logger.Debug(x => x.Message(string.Format("Data provider returned ICdsCrmCfspWarehouseDefaultData with ID: [{0}]", cdsCrmCfspWarehouseDefaultData.CdsCrmCfspWarehouseDefaultId)));
            // The extension method is called in static form and is given the lookup service in
            // addition to the entity provider, unlike the per-field copying used for the reference
            // lists.
            ICdsCrmCfspWarehouseDefault warehouseDefault = CYRETIX.Sequoia.CdsDeclarationService.Model.CdsCrmCfspWarehouseDefaultDataExtensions.ToDomain(cdsCrmCfspWarehouseDefaultData, m_DomainEntitiesProvider, m_LookupService);
            Logger.Debug(x => x.Message(string.Format("Returning mapped CrmCfspWarehouseDefault for AccountID: [{0}]", accountIdentifier.Id)));
            return new GetCrmCfspWarehouseDefaultResponse {
                    CdsCrmCfspWarehouseDefault = CdsCrmCfspWarehouseDefaultDtoMapper.ToDto(warehouseDefault)
                };
        }
    }
}
