using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.Text;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Common.FaultHandling;
using CYRETIX.Sequoia.Service.Common.PerformanceCounters;
using CYRETIX.Sequoia.Service.Common.WorkerThreadPool;
using CYRETIX.Sequoia.Service.Contracts.CrmService;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.ServiceContracts;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Validation;
using CYRETIX.Sequoia.Common.Domain.Validation.OnDemand;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.CrmService
{
    [WorkerThreadPoolBehavior]
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall)]
    [ServiceBoundaryErrorHandler]
    public partial class CrmService : ICrmService
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly ISequoiaEntityLookupServerService m_LookupServerService;
        private readonly ISequoiaEntityLookupService m_LookupService;
        private readonly IServiceClientFactory m_ServiceClientFactory;
        private readonly IXmlSerialization m_XmlSerialization;
        private readonly ICrmDataProvider m_CrmDataProvider;
        private readonly IPublisherServiceClient m_PublisherServiceClient;


        protected ICrmDataProvider DataProvider
        {
            get { return this.m_CrmDataProvider; }
        }

        protected IDomainEntitiesProvider DomainEntitiesProvider
        {
            get { return this.m_DomainEntitiesProvider; }
        }

        public CrmService(
            IDomainEntitiesProvider domainEntitiesProvider,
            ISequoiaEntityLookupServerService lookupServerService,
            ICrmDataProvider crmDataProvider,
            ISequoiaEntityLookupService lookupService,
            IServiceClientFactory serviceClientFactory,
            IXmlSerialization xmlSerialization,
            IPublisherServiceClient publisherServiceClient
            )
        {
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_LookupServerService = lookupServerService;
            this.m_CrmDataProvider = crmDataProvider;
            this.m_LookupService = lookupService;
            this.m_ServiceClientFactory = serviceClientFactory;
            this.m_XmlSerialization = xmlSerialization;
            this.m_PublisherServiceClient = publisherServiceClient;
        }

        // written for the build: the operations below hand on to the bodies of the pieces beside this one (Handle*, *2), which match
        // 185's contracts and 045's data provider; the bodies of this version called members that IDomainEntitiesProvider and the contracts lack
        #region NCTS - CrmAccountsService

        #region NCTST - Accounts
        #region NCTSTP-6100 - Implement method GetAccount
        /// <summary>
        /// Method gets the crm account detail based on input id 
        /// </summary>
        /// <param name="request">account id </param>
        /// <returns>crm account detail</returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAccountResponse GetAccount(GetAccountRequest request)
        {
            return HandleGetAccount(request);
        }

        #endregion //#region NCTSTP-6100 - Implement method GetAccount
        #endregion   //#region NCTST - Accounts

        #region NCTS - CrmCommonService
        #region NCTSCP Product
        #region NCTSCP-3846 - Changes done for scrapping EHFNC database call
        /// <summary>
        /// NCTSCP-3846 - Changes done for scrapping EHFNC database call 
        /// Method moved to Server for scrapping EHFNC Database call from Client
        /// </summary>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetAccountMatchingShortCodeResponse GetAccountMatchingShortCode(
            GetAccountMatchingShortcodeRequest request)
        {
            return HandleGetAccountMatchingShortCode(request);
        }
        #endregion  //#region NCTSCP-3846 - Changes done for scrapping EHFNC database call

       #region NCTSCP-6144 - Implement method CreateProduct
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateProductResponse CreateProduct(CreateProductRequest request)
        {
            return HandleCreateProduct(request);
        }
       #endregion //#region NCTSCP-6144 - Implement method CreateProduct

        #region Lookup Cache - Publisher

        #region NCTSCP-27216 (CacheBus: Not able to publish message from Web Server)
        private void InvalidateLookupCache(Type typeToInvalidate)
        {
            var invalidateCacheArgs = new InvalidateCacheArgs(typeToInvalidate);
            string messageData = m_XmlSerialization.SerializeObjectToXml(invalidateCacheArgs);
            m_PublisherServiceClient.PublishMessageSync("CrmService",
                                                        "multicast", messageData,
                                                        "InvalidateLookupCache");
        }
        #endregion

        #endregion //Lookup Cache - Publisher

        #endregion //#region NCTSCP Product

        #region NCTSCP-4916 - UpdateProduct EntityVersion Issue
        /// NCTSCP-4916 - UpdateProduct EntityVersion Issue
        /// <summary>
        /// This method takes request object which contains product 
        /// and it extracts product entity to invoke CRM DataProvider
        /// to update product
        /// </summary>
        /// <param name="request">request object</param>
        /// <returns>Product Object</returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public UpdateProductResponse UpdateProduct(UpdateProductRequest request)
        {
            return HandleUpdateProduct(request);
        }
        #endregion

        #region NCTSCP-5281 New DeleteProduct method in CRMService
        /// NCTSCP-5281 New DeleteProduct method in CRMService
        /// <summary>
        /// This method takes product id and inactivate the 
        /// </summary>
        /// <param name="request">request object</param>
        /// <returns>Product Id</returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public DeleteProductResponse DeleteProduct(DeleteProductRequest request)
        {
            return HandleDeleteProduct(request);
        }
        #endregion //#region NCTSCP-5281 New DeleteProduct method in CRMService

        #region NCTSCP-5279 Implement GetProductList - CrmService - Was missed
        /// NCTSCP-5279 Implement GetProductList - CrmService
        /// <summary>
        /// This method takes request object which contains mode
        /// It extracts mode to invoke proper IDomainEntitiesProvider method
        /// It returns product list to client
        /// </summary>
        /// <param name="request">request object</param>
        /// <returns>Product List Object</returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetProductListResponse GetProductList(GetProductListRequest request)
        {
            return HandleGetProductList(request);
        }
        #endregion //#region NCTSCP-5279 Implement GetProductList - CrmService

        #region NCTSCP-27196 Implement GetProduct - CrmService
        /// NCTSCP-27196 Implement GetProduct - CrmService
        /// <summary>
        /// This method takes request object which contains ProductList
        /// It extracts request data to invoke proper IDomainEntitiesProvider method
        /// It returns product to client
        /// </summary>
        /// <param name="request">request object</param>
        /// <returns>Product Object</returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetProductResponse GetProduct(GetProductRequest request)
        {
            return GetProduct2(request);
        }

        #endregion //#region NCTSCP-27196 Implement GetProduct - CrmService

        #endregion //#region NCTS - CrmCommonService

        #region NCTSC - CrmContactsService

        #region NCTSCEP - Contacts
        #region NCTSCP-6145 - Implement method CreateAccount
        /// NCTSCP-5592 - New structure for Account
        /// <summary>
        /// This method extract account entity from request
        /// invokes sp_Crm_CreateAccount to create account
        /// returns account as response
        /// </summary>
        /// <param name="request">request contains account</param>
        /// <returns>account Response</returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public CreateAccountResponse CreateAccount(CreateAccountRequest request)
        {
            return CreateAccount2(request);
        }

        private void SetAccountCountryCodeIdFromPrimaryAddressCountryId(IAccountData accountData)
        {
            if (!accountData.CountryId.HasValue)
            {
                Logger.Debug(x => x.Message("Setting the Account Country ID: {0}  form the primary address", accountData.AccountId));
                var address = accountData.Addresses.First(x => x.IsPrimaryAddress);
                accountData.CountryId = address.CountryId;
            }
        }

        //Fix for NCTS20BETA17-369
        private void ValidateAccount(IAccount account)
        {
            var context = new ValidationContext
            { ValidationLevel = ValidationLevel.Error, ValidationMode = ValidationMode.UpToSpecifiedLevel, ValidationType = ValidationType.Commit };
            var errors = account.Validate(context).ToArray();
            if (errors.Any())
            {
                StringBuilder builder = new StringBuilder("Account is not valid");
                foreach (var validationError in errors)
                {
                    builder.Append(Environment.NewLine);
                    builder.AppendFormat(" - {0}", validationError.ErrorMessage);
                }
                Logger.Info(x => x.Message(builder.ToString()));

                throw new InvalidOperationException(builder.ToString());
            }
        }
        #endregion //#region NCTSCP-6145 - Implement method CreateAccount


        #region NCTSCP-7681 - Implement method GetCrmDocuments
        /// NCTSCP-7681 - Implement method GetCrmDocuments
        /// <summary>
        /// This method takes input as account id and returns list of crm documents
        /// </summary>
        /// <param name="request">GetCrmDocumentsRequest (AccountId, DeclarationMRN)</param>
        /// <returns>List of crm document collection</returns>
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCrmDocumentsResponse GetCrmDocuments(GetCrmDocumentsRequest request)
        {
            return GetCrmDocuments2(request);
        }


        #region NCTSST-12118 - Method to get CRM ai statements for DeclartionId

        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetCrmAiStatementsResponse GetCrmAiStatements(GetCrmAiStatementsRequest request)
        {
            return GetCrmAiStatements2(request);
        }

        #endregion

        #endregion //#region NCTSCP-7681 - Implement method GetCrmDocuments

        #region NCTSST-14835 - Getting default declarant account
        /// This method checks whether there is account configured as default account
        /// for the requested account type or not.
        [SequoiaPerformanceCounters]
        [OperationBehavior(TransactionScopeRequired = true)]
        public GetDefaultDeclarantAccountResponse GetDefaultDeclarantAccount(GetDefaultDeclarantAccountRequest request)
        {
            return GetDefaultDeclarantAccount2(request);
        }
        #endregion //#region NCTSST-14835 - Getting default declarant account

        #endregion //#region NCTSCEP - Contacts

        #endregion //#region NCTSC - CrmContactsService 

        #endregion //#region NCTS - CrmAccountsService
    }
}
