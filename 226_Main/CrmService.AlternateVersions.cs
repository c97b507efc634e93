/*
 * Holds the private implementations behind several CRM operations. Each one logs the request,
 * calls the data provider or a mapper, and converts the result to DTOs with the lookup services.
 * Response properties keep their defaults when nothing is found. CreateAccount2 is the write path:
 * it validates the incoming account and fills in an id, a single-use flag, audit fields and a
 * country code id. It then saves through DataProvider and publishes a lookup cache invalidation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using CYRETIX.Common;
using static CYRETIX.Common.Guard;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.CrmService.CrmServiceImpl;
using CYRETIX.Sequoia.CrmService.Model;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.CrmService.ServiceContracts;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client;
using Microsoft.Practices.ObjectBuilder2;


namespace CYRETIX.Sequoia.CrmService
{
    public partial class CrmService : ICrmService
    {
        #region Private Methods

        private GetProductResponse GetProduct2(GetProductRequest request)
        {
            Logger.Debug(x => x.Message(
                "Received request to fetch Crm Product for product code [{0}], customer id [{1}], supplier id [{2}]"
                , !string.IsNullOrEmpty(request.ProductCode) ? request.ProductCode : string.Empty
                , request.CustomerId
                , request.SupplierId));

            var response = new GetProductResponse();

            // The product code is passed as received, even when null or empty. The empty-string
            // substitution above affects only the log text.
            var result = DataProvider.GetProduct(request.ProductCode, request.CustomerId, request.SupplierId);

            // When no product matches, ProductDto keeps its default.
            if (result != null)
            {
                response.ProductDto = CrmProductDtoMapper.ToDto(result);
            }

            return response;
        }

        private CreateAccountResponse CreateAccount2(CreateAccountRequest request)
        {
            Check.ObjectNotNull(request, "GetAccountRequest");
            Check.ObjectNotNull(request.AccountRecord, "request.AccountRecord");

            Logger.Debug(x => x.Message("Received request to save Account with ID [{0}]", request.AccountRecord.AccountId));

            var response = new CreateAccountResponse();

            // Validation runs on the domain form of the DTO before the data object is built, ids
            // are assigned or anything is saved.
            ValidateAccount(AccountDtoMapper.ToDomain(request.AccountRecord, m_DomainEntitiesProvider));


            var accountData = request.AccountRecord.ToData(m_LookupServerService);

            // An account arriving with an empty id gets a comb Guid from GuidComb.NewComb. The
            // same Guid is copied onto each address so the addresses point at the new account when
            // saved together.
            if(accountData.AccountId.Equals(Guid.Empty))
            {
                var newGuid = GuidComb.NewComb();
                accountData.AccountId = newGuid;
                accountData.Addresses.ForEach(x=>x.AccountId = newGuid);
            }

            // Only a null short code, not an empty one, triggers this branch. The account is
            // stored with an empty short code and flagged single-use.
            if (request.AccountRecord.ShortCode == null)
            {
                accountData.ShortCode = string.Empty; 

                accountData.IsSingleUse = true;
            }
            var credential = GetCredentialFromOperationContext(OperationContext.Current);
            // Creator and modifier are the same user, and Guid.Empty stands for "no credential".
            // The two timestamps come from separate DateTime.Now reads.
            accountData.CreatedBy = credential == null ? Guid.Empty : credential.UserId;
            accountData.CreatedOn = DateTime.Now;
            accountData.ModifiedBy = credential == null ? Guid.Empty : credential.UserId;
            accountData.ModifiedOn = DateTime.Now;

            // Every account created through this path is stored as active.
            accountData.IsActive = true;

            // This must run before the save so that the derived country code id is persisted with
            // the account.
            SetAccountCountryCodeIdFromPrimaryAddressCountryId(accountData);

            // The object returned by the provider replaces the local one, so the response reflects
            // what was saved.
            accountData = DataProvider.SaveAccount(accountData);

            response.AccountRecord = accountData.ToDto(m_LookupServerService);

            // The invalidation is published only after SaveAccount returns. A failed save
            // publishes nothing.
            ClearAccountLookupCache();

            return response;
        }

        private GetCrmDocumentsResponse GetCrmDocuments2(GetCrmDocumentsRequest request)
        {
            // The placeholder text appears only in the log; the real, possibly empty, short code
            // is still sent to the provider.
            Logger.Debug(x => x.Message(
                "Received request to fetch Crm Documents List for shortcode [{0}]", string.IsNullOrEmpty(request.ShortCode) ? "no ShortCode supplied" : request.ShortCode));

            // Documents starts as an empty list, so a null provider result yields an empty list
            // rather than null.
            var response = new GetCrmDocumentsResponse{ Documents = new List<CrmDocumentDto>() };

            var results = DataProvider.GetCrmDocuments(request.ShortCode);

            if (null != results)
            {
                // One mapper instance, built with both lookup services and the CRM data provider,
                // is reused for every document in this call.
                var mapper = new CrmDocumentMapper(m_LookupServerService, m_LookupService, m_CrmDataProvider);
                // ToList materialises the provider results before mapping begins.
                foreach (var document in results.ToList())
                {
                    response.Documents.Add(mapper.MapCrmDocument(document));
                }
            }
            return response;
        }

        private GetCrmAiStatementsResponse GetCrmAiStatements2(GetCrmAiStatementsRequest request)
        {
            Logger.Debug(x => x.Message(
                "Received request to fetch Crm Ai Statement List for shortcode [{0}]", request.ShortCode));

            var response = new GetCrmAiStatementsResponse();

            var results = DataProvider.GetCrmAiStatements(request.ShortCode);

            if (null != results)
            {
                // Uses the same pattern as the documents: one mapper for the call, and each
                // statement is appended in provider order.
                var mapper = new CrmAiStatementMapper(m_LookupServerService, m_LookupService, m_CrmDataProvider);
                
                foreach (var aiStatement in results.ToList())
                {
                    response.AiStatements.Add(mapper.MapCrmAiStatement(aiStatement));
                }
            }
            return response;
        }
    
        private GetDefaultDeclarantAccountResponse GetDefaultDeclarantAccount2(GetDefaultDeclarantAccountRequest request)
        {
            var result = DataProvider.GetDefaultDeclarantAccount();

            var response = new GetDefaultDeclarantAccountResponse();

            // AccountRecord stays unset when the provider has no default declarant.
            if (null != result)
            {
                response.AccountRecord = result.ToDto(m_LookupServerService);
            }

            return response;
        }

        private MapXmlToAccountResponse MapXmlToAccount2(MapXmlToAccountRequest request)
        {
            Logger.Debug(x => x.Message("Processing request to map XML [{0}] to a CRM Account", request.AccountXml));
            // The mapper receives the current caller's credential, which may be null, along with
            // the lookup, client factory and XML serialisation services.
            var account = new XmlToCrmAccountMapper(
                m_DomainEntitiesProvider,
                m_LookupService,
                m_ServiceClientFactory,
                m_XmlSerialization,
                GetCredentialFromOperationContext(
                OperationContext.Current)).DoMapping(request.AccountXml);
            var response = new MapXmlToAccountResponse();
            // A null mapping result leaves AccountRecord unset instead of raising a fault.
            if (null != account)
            {
                response.AccountRecord = AccountDtoMapper.ToDto(account);
            }
            return response;
        }

        #endregion

        private GetAccountMatchingAccountNumberResponse GetAccountMatchingAccountNumber2(
            GetAccountMatchingAccountNumberRequest request)
        {
            // Both guards run before any logging or query, so a null request or missing account
            // number never reaches the provider.
            Check.ObjectNotNull(request, "GetAccountMatchingAccountNumberRequest");

            Check.PropertyNotNullString(request.AccountNumber, "request.AccountNumber");

            Logger.Debug(x => x.Message("Received request to fetch Account with account number [{0}]", request.AccountNumber));

            var response = new GetAccountMatchingAccountNumberResponse();
            var account = DataProvider.GetAccountByAccountNumber(request.AccountNumber);
            
            // A missing account is not an error. The response is returned with Account unset, and
            // both branches return the same response object.
            if(account == null)
            {
                Logger.Debug(_ =>_.Message("Could not find an account with account number: [{0}]", request.AccountNumber));
                return response;    
            }
            else
            {
                response.Account = account.ToDto(m_LookupServerService);
            }
            
            return response;
        }
    }
}
