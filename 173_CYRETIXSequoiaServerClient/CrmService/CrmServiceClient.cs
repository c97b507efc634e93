namespace CYRETIX.Sequoia.Server.Client.CrmService
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using System.ServiceModel;
    using System.Threading;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CommonDto.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.ServiceContracts;
    using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

    public class CrmServiceClient : ServiceClient<ICrmService>, ICrmServiceClient
    {
        #region Fields

        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Create the Logger 
        /// Note: Do NOT use in this file the .GetType() method to derive the correct name as this may return a string for the derived class preventing the singleton
        ///       behavior from working as the Logger Configuration told the logger to use the parent class at compile time
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion


        #region Constructors

        public CrmServiceClient(string configurationEndPointName, IDomainEntitiesProvider domainEntitiesProvider)
            : base(configurationEndPointName)
        {
            this.m_DomainEntitiesProvider = domainEntitiesProvider;

            Logger.Debug(x => x.Message("Creating a new CrmServiceClient using endpoint name:[{0}]", configurationEndPointName));
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Get an account
        /// </summary>
        /// <param name="request">The request containing the account number</param>
        /// <returns>The account</returns>
        public GetAccountResponse GetAccount(GetAccountRequest request)
        {
            // When a user is giving details on crm account screen and saves the account , there is a chance that the update is time consuming as we have
            // too many synch call from one applicaiton to another. This leaves the existing connection Faulted and next call fails 
            // with a server not available exception ( note that there is no disruption in server or service). This error can be retrived with 
            // appropriate retry logic. 
            // Currently when a user enters account details and clicks save there is chance to hit this error . If we implement the below mentioned retry logic 
            // it works fine even in this faulted connection by getting a new connection from uniy container  
            GetAccountResponse response = null;
            const int maxRetries = 10;
            int count = 0;
            while (count < maxRetries)
            {
                try
                {
                    Logger.Debug(x => x.Message("About to invoke ICrmService to GetAccount. Attempt #[{0}]", (count + 1)));
                    using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
                    {
                        response = proxy.Channel.GetAccount(request);
                    }

                    break;
                }
                catch (Exception ex)
                {
                    if (count < maxRetries - 1)
                    {
                        count++;
                        Logger.Warn(x => x.Message("Retrying after exception. Attempt #[{0}]", count));

                        Thread.Sleep(500);
                    }
                    else
                    {
                        Logger.Error(x => x.Message("Exceeded maximum retry attempts, throwing exception.").Exception(ex));
                        throw;
                    }
                }
            }

            return response;
        }

        public GetAccountMatchingShortCodeResponse GetAccountMatchingShortCode(GetAccountMatchingShortcodeRequest request)
        {
            // When a user is giving details on crm account screen and saves the account , there is a chance that the update is time consuming as we have
            // too many synch call from one applicaiton to another. This leaves the existing connection Faulted and next call fails 
            // with a server not available exception ( note that there is no disruption in server or service). This error can be retrived with 
            // appropriate retry logic. 
            // Currently when a user enters account details and clicks save there is chance to hit this error . If we implement the below mentioned retry logic 
            // it works fine even in this faulted connection by getting a new connection from uniy container  
            GetAccountMatchingShortCodeResponse response = null;
            const int maxRetries = 10;
            int count = 0;
            while (count < maxRetries)
            {
                try
                {
                    Logger.Debug(x => x.Message("About to invoke ICrmService to GetAccountMatchingShortCode. Attempt #[{0}]", (count + 1)));
                    using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
                    {
                        response = proxy.Channel.GetAccountMatchingShortCode(request);
                    }

                    break;
                }
                catch (Exception ex)
                {
                    if (count < maxRetries - 1)
                    {
                        count++;
                        Logger.Warn(x => x.Message("Retrying after exception. Attempt #[{0}]", count));

                        Thread.Sleep(500);
                    }
                    else
                    {
                        Logger.Error(x => x.Message("Exceeded maximum retry attempts, throwing exception.").Exception(ex));
                        throw;
                    }
                }
            }

            return response;
        }

        /// <summary>
        /// Gets the account details for the for the specified shortcode.
        /// </summary>
        /// <param name="shortCode">The short code.</param>
        /// <returns>The account details for the specified shortcode</returns>
        public IAccount GetAccountMatchingShortCode(string shortCode)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var response = proxy.Channel.GetAccountMatchingShortCode(
                    new GetAccountMatchingShortcodeRequest { ShortCode = shortCode });

                return response.Account == null ? null : AccountDtoMapper.ToDomain(response.Account, this.m_DomainEntitiesProvider);
            }
        }

        public CrmProductDto CreateProduct(CrmProductDto productToCreate)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var response = proxy.Channel.CreateProduct(
                    new CreateProductRequest { ProductRecord = productToCreate });

                return response.ProductRecord;
            }
        }

        public void UpdateProduct(CrmProductDto productToUpdate)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                proxy.Channel.UpdateProduct(new UpdateProductRequest { ProductRecord = productToUpdate });
            }
        }

        public void DeleteProduct(Guid productIdToDelete)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                proxy.Channel.DeleteProduct(new DeleteProductRequest{Id = productIdToDelete});
            }
        }

        public IList<CrmProductSummaryDto> GetProductList(SequoiaQueryDto sequoiaQuery, string key)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var response = proxy.Channel.GetProductList(new GetProductListRequest {SequoiaQueryDto = sequoiaQuery, Key = key});

                return response.Results;
            }
        }

        public CrmProductDto GetProduct(GetProductRequest request)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var response = proxy.Channel.GetProduct(request);

                return response.ProductDto;
            }
        }

        public IAccount CreateAccount(IAccount accountDetailsToCreate)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var request = new CreateAccountRequest { AccountRecord = AccountDtoMapper.ToDto(accountDetailsToCreate) };
                var response = proxy.Channel.CreateAccount(request);

                if (response == null || response.AccountRecord == null)
                {
                    return null;
                }

                return AccountDtoMapper.ToDomain(response.AccountRecord, this.m_DomainEntitiesProvider);
            }
        }

        public IList<ICrmDocument> GetCrmDocuments(string accountShortCode)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var response = proxy.Channel.GetCrmDocuments(new GetCrmDocumentsRequest { ShortCode = accountShortCode });
                return response.Documents == null ? null : response.Documents.Select(document => CrmDocumentDtoMapper.ToDomain(document, this.m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Get all CRM AI statements for the supplied account shortcode
        /// </summary>
        /// <param name="accountShortCode">The short code of the account whose AI statements are to be retrieved</param>
        public IList<ICrmAiStatement> GetCrmAiStatements(string accountShortCode)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var response = proxy.Channel.GetCrmAiStatements(new GetCrmAiStatementsRequest { ShortCode = accountShortCode });
                return response.AiStatements == null ? null : response.AiStatements.Select(aiStatement => CrmAiStatementDtoMapper.ToDomain(aiStatement, this.m_DomainEntitiesProvider)).ToList();
            }
        }

        public IAccount GetDefaultDeclarantAccount()
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var response = proxy.Channel.GetDefaultDeclarantAccount(new GetDefaultDeclarantAccountRequest());
                return response.AccountRecord == null ? null : AccountDtoMapper.ToDomain(response.AccountRecord, this.m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Maps the specified XML into an Account domain entity
        /// </summary>
        public IAccount MapXmlToAccount(string xml)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var response = proxy.Channel.MapXmlToAccount(new MapXmlToAccountRequest { AccountXml = xml });
                return response.AccountRecord == null ? null : AccountDtoMapper.ToDomain(response.AccountRecord, this.m_DomainEntitiesProvider);
            }
        }

        public IAccount GetAccountMatchingAccountNumber(string accountNumber)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var response = proxy.Channel.GetAccountMatchingAccountNumber(
                    new GetAccountMatchingAccountNumberRequest { AccountNumber = accountNumber });

                return response.Account == null ? null : AccountDtoMapper.ToDomain(response.Account, this.m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets the account associated with the identifier
        /// </summary>
        public IAccount GetAccount(IEntityIdentifier accountIdentifier)
        {
            GetAccountResponse response = this.GetAccount(new GetAccountRequest { Id = accountIdentifier.Id });

            if (response == null || response.Account == null)
            {
                return null;
            }

            return AccountDtoMapper.ToDomain(response.Account, this.m_DomainEntitiesProvider);
        }

        public IList<IAccount> GetAccounts(ISequoiaQuery sequoiaQuery)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var response = proxy.Channel.GetAccounts(new GetAccountsRequest { SequoiaQuery = SequoiaQueryDtoMapper.ToDto(sequoiaQuery) });

                return response != null && response.Accounts != null
                           ? response.Accounts.Select(x => AccountDtoMapper.ToDomain(x, this.m_DomainEntitiesProvider)).ToList()
                           : new List<IAccount>();
            }
        }

        /// <summary>
        /// Gets all of the account addresses matching the specified query
        /// </summary>
        public IList<IAccountAddress> GetAccountAddresses(ISequoiaQuery sequoiaQuery)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var response = proxy.Channel.GetAccountAddresses(new GetAccountAddressesRequest { SequoiaQuery = SequoiaQueryDtoMapper.ToDto(sequoiaQuery) });

                return response != null && response.AccountAddresses != null
                           ? response.AccountAddresses.Select(x => AccountAddressDtoMapper.ToDomain(x, this.m_DomainEntitiesProvider)).ToList()
                           : new List<IAccountAddress>();
            }
        }

        public IAccount GetDefaultCfspDeclarantAccount()
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var response = proxy.Channel.GetDefaultCfspDeclarantAccount(new GetDefaultCfspDeclarantAccountRequest());
                return response.Account == null ? null : AccountDtoMapper.ToDomain(response.Account, this.m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Saves the Cds account relationships for the specified account
        /// </summary>
        /// <param name="accountIdentifier">The identifier of the account to associate the relationships with</param>
        /// <param name="relationships">The list of cds account relationships</param>
        public void SaveCdsAccountRelationships(IEntityIdentifier accountIdentifier, IList<ICdsAccountRelationship> relationships)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var request = new SaveCdsAccountRelationshipsRequest
                {
                    AccountIdentifier = EntityIdentifierDtoMapper.ToDto(accountIdentifier),
                    AccountRelationships = relationships.Select(relationship => CdsAccountRelationshipDtoMapper.ToDto(relationship)).ToList()
                };

                proxy.Channel.SaveCdsAccountRelationships(request);
            }
        }

        /// <summary>
        /// Gets all of the account relationships for the specified account
        /// </summary>
        /// <param name="accountIdentifier">The identifier of the account whose relationships are to be returned</param>
        public IList<ICdsAccountRelationship> GetCdsAccountRelationships(IEntityIdentifier accountIdentifier)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var request = new GetCdsAccountRelationshipsRequest { AccountIdentifier = EntityIdentifierDtoMapper.ToDto(accountIdentifier) };
                var relationships = proxy.Channel.GetCdsAccountRelationships(request).AccountRelationships;
                return relationships == null ?
                    new List<ICdsAccountRelationship>() :
                    relationships.Select(relationship => CdsAccountRelationshipDtoMapper.ToDomain(relationship, this.m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <returns>The primary declarant account, or null if there is none</returns>
        public IAccount GetPrimaryCdsDeclarant()
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var response = proxy.Channel.GetPrimaryCdsDeclarant(new GetPrimaryCdsDeclarantRequest());
                return response.Account == null ? null : AccountDtoMapper.ToDomain(response.Account, this.m_DomainEntitiesProvider);
            }
        }

        /// <summary>
        /// Gets all of the specified categories of active account notes for the specified accounts
        /// </summary>
        /// <param name="accountIdentifiers">The identifiers of the accounts whose notes are to be returned</param>
        /// <param name="alertType">The alert type</param>
        public IList<ICrmAccountNote> GetActiveAccountNotes(IList<IEntityIdentifier> accountIdentifiers, string alertType)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var request = new GetActiveAccountNotesRequest
                {
                    AccountIdentifiers = accountIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList(),
                    AlertType = alertType
                };
                var accountNotes = proxy.Channel.GetActiveAccountNotes(request).AccountNotes;
                return accountNotes == null ? new List<ICrmAccountNote>() : accountNotes.Select(x => CrmAccountNoteDtoMapper.ToDomain(x, this.m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Gets all of the declaration item level CDS additional information for the specified account
        /// </summary>
        /// <param name="accountIdentifier">The account identifier to retrieve the information for</param>
        public IList<ICrmCdsAdditionalInformation> GetCdsAdditionalInformation(IEntityIdentifier accountIdentifier)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var request = new GetCdsAdditionalInformationRequest { AccountIdentifier = EntityIdentifierDtoMapper.ToDto(accountIdentifier) };
                var results = proxy.Channel.GetCdsAdditionalInformation(request).AdditionalInformation;
                return results == null ?
                    new List<ICrmCdsAdditionalInformation>() :
                    results.Select(
                        x => CrmCdsAdditionalInformationDtoMapper.ToDomain(x, this.m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Saves the declaration item level CDS additional information for the specified account
        /// </summary>
        /// <param name="accountIdentifier">The account identifier the information should be associated with</param>
        /// <param name="additionalInformation">The additional information list to associate to the account</param>
        public void SaveCdsAdditionalInformation(IEntityIdentifier accountIdentifier, IList<ICrmCdsAdditionalInformation> additionalInformation)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var request = new SaveCdsAdditionalInformationRequest
                {
                    AccountIdentifier = EntityIdentifierDtoMapper.ToDto(accountIdentifier),
                    AdditionalInformation = additionalInformation.Select(x => CrmCdsAdditionalInformationDtoMapper.ToDto(x)).ToList()
                };

                proxy.Channel.SaveCdsAdditionalInformation(request);
            }
        }

        /// <summary>
        /// Gets all of the CDS document category and additional reference combinations for the specified account
        /// </summary>
        /// <param name="accountIdentifier">The account identifier to retrieve the values for</param>
        public IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> GetCdsDocumentCertificateAuthorisationAdditionalReference(IEntityIdentifier accountIdentifier)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var request = new GetCdsDocumentCertificateAuthorisationAdditionalReferenceRequest { AccountIdentifier = EntityIdentifierDtoMapper.ToDto(accountIdentifier) };
                var results = proxy.Channel.GetCdsDocumentCertificateAuthorisationAdditionalReference(request).DocumentCertificateAuthorisationAdditionalReferences;
                return results == null ?
                    new List<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>() :
                    results.Select(
                        x => CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDtoMapper.ToDomain(x, this.m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Saves the CDS document category and additional reference combinations for the specified account
        /// </summary>
        /// <param name="accountIdentifier">The account to associate the combinations with</param>
        /// <param name="documentsCertificatesAuthorisastionAuthorisationAdditionalReferences">The document category and additional reference combinations</param>
        public void SaveCdsDocumentCertificateAuthorisationAdditionalReference(IEntityIdentifier accountIdentifier, IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> documentsCertificatesAuthorisastionAuthorisationAdditionalReferences)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var request = new SaveCdsDocumentCertificateAuthorisationAdditionalReferenceRequest
                {
                    AccountIdentifier = EntityIdentifierDtoMapper.ToDto(accountIdentifier),
                    DocumentCertificateAuthorisationAdditionalReferences = documentsCertificatesAuthorisastionAuthorisationAdditionalReferences.Select(references => CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDtoMapper.ToDto(references)).ToList()
                };

                proxy.Channel.SaveCdsDocumentCertificateAuthorisationAdditionalReference(request);
            }
        }

        /// <summary>
        /// Updates the specified crm account
        /// </summary>
        /// <param name="account">The account to update</param>
        public void UpdateCrmAccount(IAccount account)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var request = new UpdateCrmAccountRequest
                {
                    Account = AccountDtoMapper.ToDto(account)
                };

                proxy.Channel.UpdateCrmAccount(request);
            }
        }

        /// <summary>
        /// Saves the specified email reports
        /// </summary>
        /// <param name="emailReports">The email reports to save</param>
        /// <param name="associatedAccountIdentifier">The identifier of the account to associate the reports with</param>
        public IList<ICrmEmailReport> SaveEmailReports(IList<ICrmEmailReport> emailReports, IEntityIdentifier associatedAccountIdentifier)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var request = new SaveEmailReportsRequest
                {
                    EmailReports = emailReports.Select(x => CrmEmailReportDtoMapper.ToDto(x)).ToList(),
                    AssociatedAccountIdentifier = EntityIdentifierDtoMapper.ToDto(associatedAccountIdentifier)
                };
                var reports = proxy.Channel.SaveEmailReports(request);
                return reports == null || reports.EmailReports == null ? new List<ICrmEmailReport>() : reports.EmailReports.Select(x => CrmEmailReportDtoMapper.ToDomain(x, this.m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Gets all of the email reports for the specified account
        /// </summary>
        /// <param name="associatedAccountIdentifier">The identifier of the account to return the reports for</param>
        public IList<ICrmEmailReport> GetEmailReports(IEntityIdentifier associatedAccountIdentifier)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var request = new GetEmailReportsRequest
                {
                    AssociatedAccountIdentifier = EntityIdentifierDtoMapper.ToDto(associatedAccountIdentifier)
                };
                var reports = proxy.Channel.GetEmailReports(request);
                return reports == null || reports.EmailReports == null ? new List<ICrmEmailReport>() : reports.EmailReports.Select(x => CrmEmailReportDtoMapper.ToDomain(x, this.m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Gets all of the report types that can be emailed via Sequoia
        /// </summary>
        public IList<IReportType> GetEmailableReportTypes()
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var response = proxy.Channel.GetEmailableReportTypes(new GetEmailableReportTypesRequest());
                return response == null || response.ReportTypes == null ? new List<IReportType>() : response.ReportTypes.Select(x => ReportTypeDtoMapper.ToDomain(x, this.m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Gets the item level favourites for the specified account identifier
        /// </summary>
        /// <param name="accountIdentifier">The identifer of the account whose item level favourites are to be returned</param>
        public IList<ICdsDeclarationItemFavourite> GetCdsDeclarationItemFavourites(IEntityIdentifier accountIdentifier)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var response = proxy.Channel.GetCdsDeclarationItemFavourites(new GetCdsDeclarationItemFavouritesRequest
                {
                    AccountIdentifier = EntityIdentifierDtoMapper.ToDto(accountIdentifier)
                });
                return response == null || response.CdsDeclarationItemFavourites == null ? new List<ICdsDeclarationItemFavourite>() : response.CdsDeclarationItemFavourites.Select(x => CdsDeclarationItemFavouriteDtoMapper.ToDomain(x, this.m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Saves the specified item level favourites for the specified account
        /// </summary>
        /// <param name="accountIdentifier">The account identifier to associate the favourites with</param>
        /// <param name="itemFavouritesContexts">The item level favourites to associate with the account</param>
        public void SaveCdsDeclarationItemsFavourites(IEntityIdentifier accountIdentifier, IList<SaveCdsDeclarationItemFavouriteContext> itemFavouritesContexts)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var request = new SaveCdsDeclarationItemsFavouritesRequest
                {
                    AccountIdentifier = EntityIdentifierDtoMapper.ToDto(accountIdentifier),
                    ItemFavourites = itemFavouritesContexts.Select(
                        context => 
                            new SaveCdsDeclarationItemFavouriteContextDto 
                                { 
                                    CdsDeclarationItemFavourite = CdsDeclarationItemFavouriteDtoMapper.ToDto(context.ItemFavourite), 
                                    SaveContext = context.SaveContext
                                }).ToList()
                };

                proxy.Channel.SaveCdsDeclarationItemsFavourites(request);
            }
        }

        public void StoreItemFavouriteConfigurationForProcessing(IList<CdsItemFavouriteInformation> itemFavouriteInformation)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                var request = new StoreItemFavouriteConfigurationForProcessingRequest
                {
                    ItemFavourites = itemFavouriteInformation.Select(
                        x => new CdsItemFavouriteInformationDto
                        {
                            AccountId = x.AccountId, 
                            GoodsDescription = x.GoodsDescription,
                            CommodityCode = x.CommodityCode, 
                            DispatchCountry = x.DispatchCountry, 
                            CountryOfPreferentialOrigin = x.CountryOfPreferentialOrigin, 
                            DestinationCountry = x.DestinationCountry, 
                            IsExport = x.IsExport,
                            IsImport = x.IsImport, 
                            OriginCountry = x.OriginCountry, 
                            Preference = x.Preference, 
                            ProcedureCode = x.ProcedureCode,
                            CommodityAdditionalCodes = x.CommodityAdditionalCodes,
                            ProcedureAdditionalCodes = x.ProcedureAdditionalCodes
                        }).ToList()
                };
                
                proxy.Channel.StoreItemFavouriteConfigurationForProcessing(request);
            }
        }

        /// <summary>
        /// Get all CDS document, certificate, authorisation and additional reference settings for the partys in this certificate.
        /// </summary>
        /// <param name="accountEntityIdentifiers">The list of entity identifies for the certificate parties who have additional information attached 
        /// to their account  </param>
        /// <param name="directionOfShipmentEnum">Whether the documents are to be returned for export or import</param>
        /// <returns>
        /// A combined list of CDS document, certificate, authorisation and additional reference settings for all document codes and any case references
        /// attached to the certificate parties via their account
        /// </returns>
        public IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> GetCrmDocumentsForParties(
            IList<IEntityIdentifier> accountEntityIdentifiers, DirectionOfShipmentEnum directionOfShipmentEnum)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                GetCrmDocumentsForPartiesRequest request = new GetCrmDocumentsForPartiesRequest
                { 
                    DirectionOfShipmentEnum = directionOfShipmentEnum,
                    AccountEntityIdentifiers = accountEntityIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList()
                };

                GetCrmDocumentsForPartiesResponse crmDocumentsForPartiesResponse = proxy.Channel.GetCrmDocumentsForParties(request);

                return crmDocumentsForPartiesResponse == null || crmDocumentsForPartiesResponse.CrmCdsDocumentCertificateAuthorisationAdditionalReferences == null
                    ? new List<ICrmCdsDocumentCertificateAuthorisationAdditionalReference>()
                    : crmDocumentsForPartiesResponse.CrmCdsDocumentCertificateAuthorisationAdditionalReferences.Select(x => CrmCdsDocumentCertificateAuthorisationAdditionalReferenceDtoMapper.ToDomain(x, this.m_DomainEntitiesProvider)).ToList();
            }
        }

        /// <summary>
        /// Get all CDS additional informations while taking in consideration the KEY formed using accounts and declaration levels. 
        /// Additional Information model contains direction of shipment, declaration level, declaration week number, 
        /// version number, recommendation, mandate, CDS entry and POG. Mandate is related to entire declaration where as others attributes are for line items 
        /// </summary>
        /// <param name="accountEntityIdentifiers">The list of entity identifies for the certificate parties who have additional information attached 
        /// to their account  </param>
        /// <param name="declarationLevel">Combination key of declaration level  and direction of shipment against the account</param>
        /// <param name="directionOfShipmentEnum">Whether the additional information is to be returned for export or import</param>
        /// <returns>
        /// A combined list of CDS additional information for all the declaration level, direction of shipment and any case references
        /// attached to the certificate parties via their account
        /// </returns>
        public IList<ICrmCdsAdditionalInformation> GetCrmAdditionalInformationForParties(IList<IEntityIdentifier> accountEntityIdentifiers, DirectionOfShipmentEnum directionOfShipmentEnum, DeclarationLevelEnum declarationLevel)
        {
            using (ServiceClientWrapper<ICrmService> proxy = this.GetDisposableProxy())
            {
                GetCrmAdditionalInformationForPartiesRequest request = new GetCrmAdditionalInformationForPartiesRequest
                {
                    DirectionOfShipment = directionOfShipmentEnum,
                    DeclarationLevel = declarationLevel,
                    AccountEntityIdentifiers = accountEntityIdentifiers.Select(x => EntityIdentifierDtoMapper.ToDto(x)).ToList()
                };

                GetCrmAdditionalInformationForPartiesResponse crmAdditionalInformationForPartiesResponse = proxy.Channel.GetCrmAdditionalInformationForParties(request);

                return crmAdditionalInformationForPartiesResponse == null || crmAdditionalInformationForPartiesResponse.CrmCdsAdditionalInformationList == null
                    ? new List<ICrmCdsAdditionalInformation>()
                    : crmAdditionalInformationForPartiesResponse.CrmCdsAdditionalInformationList.Select(x => CrmCdsAdditionalInformationDtoMapper.ToDomain(x, this.m_DomainEntitiesProvider)).ToList();
            }
        }
        #endregion
    }
}
