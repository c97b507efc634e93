/*
 * Builds the responses for two CRM query operations: the active notes of a set of accounts for an
 * alert type, and the CDS additional information of one account. Each method resolves the
 * request's entity identifiers to domain ids through EntityIdentifierDtoMapper and
 * m_DomainEntitiesProvider, then queries m_CrmDataProvider. It turns each returned data row into a
 * domain entity that the provider creates with the row's own key, and maps those entities to DTOs
 * for the response. Both methods use the provider fields that the CrmService constructor sets for
 * each call.
 */
using System;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Query;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using System.ServiceModel;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.CrmService.ServiceContracts;

namespace CYRETIX.Sequoia.CrmService
{
    /// <summary>
    /// Implements the Crm service.
    /// </summary>
    public partial class CrmService : ICrmService
    {
        private GetActiveAccountNotesResponse BuildActiveAccountNotesResponse(GetActiveAccountNotesRequest request)
        {
            Logger.Debug(x => x.Message("Request received to GetActiveAccountNotes"));
            // Each request identifier is resolved to a domain identifier and only its Guid Id is
            // kept, so the list has one entry per identifier, in request order, duplicates
            // included.
            var accountIds = request.AccountIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDomain(x, this.m_DomainEntitiesProvider)).Select(x => x.Id).ToList();
            var alertType = request.AlertType;

            Logger.Debug(x => x.Message("Invoking Data provider"));
            var results = this.m_CrmDataProvider.GetActiveAccountNotes(accountIds, alertType);
            Logger.Debug(x => x.Message(String.Format("Returning {0} results.", results.Count)));

            return new GetActiveAccountNotesResponse
            {
                AccountNotes = results?.Select(x =>
                    {
                        // The entity is keyed by the row's CrmAccountNoteId. Only the alert level,
                        // note text and account name are copied onto it, and the alert level is
                        // converted through GetAlertLevel.
                        var accountNote = this.m_DomainEntitiesProvider.CreateSequoiaEntity<ICrmAccountNote>(x.CrmAccountNoteId);
                        accountNote.AlertLevel = GetAlertLevel(x.AlertLevel);
                        accountNote.ClientNote = x.ClientNote;
                        accountNote.AccountName = x.AccountName;
                        return accountNote;
                    })
                .Select(x => CrmAccountNoteDtoMapper.ToDto(x)).ToList()
            };
        }

        private GetCdsAdditionalInformationResponse BuildCdsAdditionalInformationResponse(
                GetCdsAdditionalInformationRequest request)
        {
            // The identifier is resolved once, and its Id is used for both the log message and the
            // data provider query.
            var accountId = EntityIdentifierDtoMapper.ToDomain(request.AccountIdentifier, this.m_DomainEntitiesProvider);

            Logger.Debug(
                    x => x.Message(String.Format("Request received to GetCdsAdditionalInformation for account ID: {0}",
                                                 accountId.Id)));

            var results = this.m_CrmDataProvider.GetCrmCdsAdditionalInformation(accountId.Id);

            Logger.Debug(x => x.Message(String.Format("Returning {0} records", results.Count)));

            return new GetCdsAdditionalInformationResponse
            {
                AdditionalInformation =
                        results?.Select(x =>
                            {
                                var data =
                                        this.m_DomainEntitiesProvider
                                                .CreateSequoiaEntity<ICrmCdsAdditionalInformation>(x.CdsAdditionalInformationId);
                                // InjectFrom copies the properties that match by name and type
                                // from the data row. Id is then set again from
                                // CdsAdditionalInformationId so that the row's key is the one
                                // kept, whatever the name-matched copy wrote.
                                data.InjectFrom(x);
                                data.Id = x.CdsAdditionalInformationId;
                                return data;
                            }).Select(x => CrmCdsAdditionalInformationDtoMapper.ToDto(x)).ToList()
            };
        }
    }
}
