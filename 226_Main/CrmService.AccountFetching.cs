/*
 * Implements the account operations of the CRM service: query-driven fetches of accounts and
 * account addresses, lookups of a single default CFSP declarant account and a primary CDS
 * declarant account, and a replace-all save of an account's CDS relationships. Each fetch converts
 * the incoming query DTO to its domain form where one is used, asks a data provider for data, and
 * maps any result back to DTOs with a lookup service. The save path validates every incoming
 * relationship, then deletes the account's stored relationships and writes the new set, so
 * validation has to stay ahead of the delete.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.CrmService.CrmServiceImpl;
using CYRETIX.Sequoia.CrmService.Model;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.ServiceContracts;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.CrmService
{
    public partial class CrmService : ICrmService
    {
        /// <summary>
        /// Maps the request's query DTO to a domain query and passes it to the CRM data provider.
        /// Each returned account is converted with the lookup server service. A null provider
        /// result gives a response whose Accounts is null, while an empty list gives an empty
        /// Accounts list, so callers can see a difference between the two.
        /// </summary>
        private GetAccountsResponse FetchAccounts(GetAccountsRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch accounts"));

            global::CYRETIX.Sequoia.Common.Domain.Entities.Query.ISequoiaQuery sequoiaQueryDomain =
                request.SequoiaQuery.ToDomain();

            IList<IAccountData> accounts = m_CrmDataProvider.GetAccounts(sequoiaQueryDomain);

            Logger.Debug(
                x => x.Message("Data Provider returned {0}.",
                               accounts != null ? 
                               String.Format("{0} results. Converting results to Dto's and returning", accounts.Count) :
                               "Null. Returning empty response"));

            return new GetAccountsResponse
                   {
                       Accounts = accounts == null
                                      ? null
                                      : accounts.Select(x => x.ToDto(m_LookupServerService)).ToList()
                   };
        }

        /// <summary>
        /// Follows the same flow as FetchAccounts but for address data, and conversion uses
        /// m_LookupService rather than m_LookupServerService. A null provider result leaves
        /// AccountAddresses null.
        /// </summary>
        private GetAccountAddressesResponse FetchAccountAddresses(GetAccountAddressesRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch account addresses"));

            global::CYRETIX.Sequoia.Common.Domain.Entities.Query.ISequoiaQuery sequoiaQueryDomain =
                request.SequoiaQuery.ToDomain();

            IList<IAccountAddressData> accountAddresses = m_CrmDataProvider.GetAccountAddresses(sequoiaQueryDomain);

            Logger.Debug(
                x => x.Message("Data Provider returned {0}.",
                               accountAddresses != null ? 
                               String.Format("{0} results. Converting results to Dto's and returning", accountAddresses.Count) :
                               "Null. Returning empty response"));

            return new GetAccountAddressesResponse
                   {
                       AccountAddresses = accountAddresses == null
                                              ? null
                                              : accountAddresses.Select(x => x.ToDto(m_LookupService)).ToList()
                   };
        }

        /// <summary>
        /// Reads nothing from the request, and the single default account comes from DataProvider.
        /// When none exists, the response is returned with Account left unset and no fault is
        /// raised.
        /// </summary>
        private GetDefaultCfspDeclarantAccountResponse FetchDefaultCfspDeclarantAccount(
            GetDefaultCfspDeclarantAccountRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch default CFSP account"));

            IAccountData defaultCfspDeclarantAccount = DataProvider.GetDefaultCfspDeclarantAccount();

            if (defaultCfspDeclarantAccount == null)
            {
                Logger.Debug(x => x.Message("No default CFSP account found"));
                return new GetDefaultCfspDeclarantAccountResponse();
            }

            Logger.Debug(x => x.Message(String.Format("Data provider found [{0}] default CFSP account", defaultCfspDeclarantAccount.ShortCode)));
            return new GetDefaultCfspDeclarantAccountResponse { Account = defaultCfspDeclarantAccount.ToDto(m_LookupServerService)};
        }

        /// <summary>
        /// Mirrors FetchDefaultCfspDeclarantAccount for the primary CDS declarant. When no account
        /// is found, the response has Account unset; otherwise it carries the found account's DTO.
        /// </summary>
        private GetPrimaryCdsDeclarantResponse FetchPrimaryCdsDeclarant(
            GetPrimaryCdsDeclarantRequest request)
        {
            Logger.Debug(x => x.Message("Received request to fetch primary CDS declarant account"));

            IAccountData primaryDeclarantAccount = DataProvider.GetPrimaryCdsDeclarant();

            if (primaryDeclarantAccount == null)
            {
                Logger.Debug(x => x.Message("No primary account found"));
                return new GetPrimaryCdsDeclarantResponse();
            }

            Logger.Debug(x => x.Message(String.Format("Data provider found [{0}] primary account", primaryDeclarantAccount.ShortCode)));
            return new GetPrimaryCdsDeclarantResponse { Account = primaryDeclarantAccount.ToDto(m_LookupServerService) };
        }

        private SaveCdsAccountRelationshipsResponse SaveAccountRelationships(
            SaveCdsAccountRelationshipsRequest request)
        {
            Logger.Debug(x => x.Message(String.Format("Saving all CDS Account relationships linked with Account ID [{0}]", request.AccountIdentifier.EntityId)));

            // Both the identifier and each relationship are converted with
            // m_DomainEntitiesProvider before validation, so validation works on domain objects. A
            // null AccountRelationships list makes the LINQ Select throw before anything is
            // stored.
            IEntityIdentifier accountIdentifier = request.AccountIdentifier.ToDomain(m_DomainEntitiesProvider);
            IList<ICdsAccountRelationship> accountRelationships =
                request.AccountRelationships.Select(dto => dto.ToDomain(m_DomainEntitiesProvider)).ToList();

            // Errors from every relationship are collected here instead of stopping at the first
            // one, so a single fault reports all problems. For example, two invalid relationships
            // out of five yield one fault that lists the messages for both.
            List<string> validationErrors = new List<string>();

            foreach (ICdsAccountRelationship accountRelationship in accountRelationships)
            {
                ValidateCdsAccountRelationship(accountRelationship, accountIdentifier, validationErrors);
            }

            // Throwing here, before any delete, leaves the stored relationships unchanged when the
            // request is invalid.
            if (validationErrors.Any())
            {
                throw new FaultException<CdsAccountRelationshipValidationFault>(
                    new CdsAccountRelationshipValidationFault
                        {
                            ValidationErrors = validationErrors
                        },
                    new FaultReason("Cds Account Relationship failed validation"));
            }

            // Looked up by the raw EntityId from the request DTO, not by the converted domain
            // identifier.
            IEnumerable<ICdsAccountRelationshipData> existingRelationships = m_CrmDataProvider.GetCdsAccountRelationships(request.AccountIdentifier.EntityId);

            // First, delete all the existing relationships
            if (existingRelationships.Any())
            {
                // Take an account with three stored relationships and two incoming ones: the three
                // ids are deleted as one batch, and afterwards only the two new relationships
                // remain. An empty incoming list deletes every stored relationship and then saves
                // an empty list.
                IList<Guid> relationshipIdsTodelete = existingRelationships.Select(x => x.CdsAccountRelationshipId).ToList();
                m_CrmDataProvider.DeleteCdsAccountRelationships(relationshipIdsTodelete);
            }

            // Then add the new ones.
            IList<ICdsAccountRelationshipData> cdsAccountRelationshipData = accountRelationships.Select(domain => domain.ToData()).ToList();
            m_CrmDataProvider.SaveCdsAccountRelationships(cdsAccountRelationshipData);

            Logger.Debug(x=>x.Message("Data saved successfully"));

            return new SaveCdsAccountRelationshipsResponse();
        }
    }
}
