using System.Collections.Generic;
using System.ServiceModel;
using System.Transactions;
using CYRETIX.Common.ErrorHandling.Exceptions;
using CYRETIX.Common.Logging;
using CYRETIX.Common.PerformanceCounters;
using CYRETIX.Common.Transactions;
using CYRETIX.Sequoia.Common.AopPatterns.Aspects;
using CYRETIX.Sequoia.Common.Query.Visitor;
using CYRETIX.Sequoia.CrmService.ItemFavouritesCreation;
using CYRETIX.Sequoia.Service.Common;
using CYRETIX.Sequoia.Server.Client.Api;
using CYRETIX.Sequoia.Service.Contracts.Api;
using CYRETIX.Sequoia.Service.Contracts.Common.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using AccountType = CYRETIX.Sequoia.Common.Domain.Enums.AccountType;

namespace CYRETIX.Sequoia.CrmService
{
    [ServiceBehavior(InstanceContextMode = InstanceContextMode.PerCall, ReleaseServiceInstanceOnTransactionComplete = true)]
    [ErrorLogger(typeof(ExceptionLogger), Order = 1)]
    public class CrmService : SequoiaService, CYRETIX.Sequoia.Service.Contracts.CrmService.ICrmService
    {
        /// <summary>
        /// Retrieves an account.
        /// </summary>
        /// <param name="request">Contains all the parameters required to retrieve the account.</param>
        /// <returns>The account.</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetAccountResult GetAccount(GetAccountRequest request)
        {
            PerformAuthorization(request);

            return base.GetAccount(request);
        }

        /// <summary>
        /// Gets the account matching short code.
        /// </summary>
        /// <param name="request">The request.</param>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetAccountMatchingShortcodeResult GetAccountMatchingShortCode(GetAccountMatchingShortcodeRequest request)
        {
            PerformAuthorization(request);

            return base.GetAccountMatchingShortCode(request);
        }

        /// <summary>
        /// Creates a new product.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Product information.</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override CreateProductResult CreateProduct(CreateProductRequest request)
        {
            PerformAuthorization(request);

            return base.CreateProduct(request);
        }

        /// <summary>
        /// Updates an existing product.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Product information.</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override UpdateProductResult UpdateProduct(UpdateProductRequest request)
        {
            PerformAuthorization(request);

            return base.UpdateProduct(request);
        }

        /// <summary>
        /// Deletes an existing product.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Empty result.</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override DeleteProductResult DeleteProduct(DeleteProductRequest request)
        {
            PerformAuthorization(request);

            return base.DeleteProduct(request);
        }

        /// <summary>
        /// Retrieves a list of products. 
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>List of a products.</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetProductListResult GetProductList(GetProductListRequest request)
        {
            PerformAuthorization(request);

            return base.GetProductList(request);
        }

        /// <summary>
        /// Retrieves product information.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Product information.</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetProductResult GetProduct(GetProductRequest request)
        {
            PerformAuthorization(request);

            return base.GetProduct(request);
        }

        /// <summary>
        /// Create an account.
        /// </summary>
        /// <param name="request">Contains all the parameters required to create the account.</param>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override CreateAccountResult CreateAccount(CreateAccountRequest request)
        {
            PerformAuthorization(request);

            return base.CreateAccount(request);
        }

        /// <summary>
        /// This method retrieves the Crm documents.
        /// </summary>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetCrmDocumentsResult GetCrmDocuments(GetCrmDocumentsRequest request)
        {
            PerformAuthorization(request);

            return base.GetCrmDocuments(request);
        }

        /// <summary>
        /// This method retrieves the Crm AI statements.
        /// </summary>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetCrmAiStatementsResult GetCrmAiStatements(GetCrmAiStatementsRequest request)
        {
            PerformAuthorization(request);

            return base.GetCrmAiStatements(request);
        }

        /// <summary>
        /// This method retrieves the default declarant account in crm for CFDM field mappings 
        /// </summary>
        /// <param name="request">CRM service Argument for get default declarant account</param>
        /// <returns>account data</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetDefaultDeclarantAccountResult GetDefaultDeclarantAccount(GetDefaultDeclarantAccountRequest request)
        {
            PerformAuthorization(request);

            return base.GetDefaultDeclarantAccount(request);

        }

        /// <summary>
        /// This method retrieves an account object from an edt string
        /// </summary>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override MapXmlToAccountResult MapXmlToAccount(MapXmlToAccountRequest request)
        {
            PerformAuthorization(request);

            return base.MapXmlToAccount(request);

        }

        /// <summary>
        /// This method retrieves an account object using an account number (code).
        /// </summary>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetAccountMatchingAccountNumberResult GetAccountMatchingAccountNumber(GetAccountMatchingAccountNumberRequest request)
        {
            PerformAuthorization(request);

            return base.GetAccountMatchingAccountNumber(request);

        }

        /// <summary>
        /// Get accounts
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The result of the request.</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetAccountsResult GetAccounts(GetAccountsRequest request)
        {
            PerformAuthorization(request);

            return base.GetAccounts(request);
        }

        /// <summary>
        /// Get account addresses
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>The result of the request</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetAccountAddressesResult GetAccountAddresses(GetAccountAddressesRequest request)
        {
            PerformAuthorization(request);

            return base.GetAccountAddresses(request);
        }

        /// <summary>
        /// This method retrieves the default cfsp declarant account in crm for CFDM field mappings 
        /// </summary>
        /// <param name="request">CRM service Argument for get default declarant account</param>
        /// <returns>account data</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetDefaultCfspDeclarantAccountResult GetDefaultCfspDeclarantAccount(
            GetDefaultCfspDeclarantAccountRequest request)
        {
            PerformAuthorization(request);

            return base.GetDefaultCfspDeclarantAccount(request);
        }

        /// <summary>
        /// Saves the CDS account relationships.
        /// </summary>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override SaveCdsAccountRelationshipsResult SaveCdsAccountRelationships(SaveCdsAccountRelationshipsRequest request)
        {
            PerformAuthorization(request);

            return base.SaveCdsAccountRelationships(request);
        }

        /// <summary>
        /// This method retrieves the primary Cds declarant account in crm for CFDM field mappings 
        /// </summary>
        /// <param name="request">CRM service Argument for get primary declarant account</param>
        /// <returns>account data</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetPrimaryCdsDeclarantResult GetPrimaryCdsDeclarant(GetPrimaryCdsDeclarantRequest request)
        {
            PerformAuthorization(request);

            return base.GetPrimaryCdsDeclarant(request);
        }

        /// <summary>
        /// This method retrieves a list of AccountNote associated with a particular account.
        /// </summary>
        /// <param name="request">CRM service Argument for getting active account notes</param>
        /// <returns>account notes</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetActiveAccountNotesResult GetActiveAccountNotes(GetActiveAccountNotesRequest request)
        {
            PerformAuthorization(request);

            return base.GetActiveAccountNotes(request);
        }

        /// <summary>
        /// Gets the additional information to populate Cds service requests for populating cds transactions.
        /// </summary>
        /// <param name="request">CRM service Argument for getting Cds additional information</param>
        /// <returns>The additional information </returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetCdsAdditionalInformationResult GetCdsAdditionalInformation(GetCdsAdditionalInformationRequest request)
        {
            PerformAuthorization(request);

            return base.GetCdsAdditionalInformation(request);
        }

        /// <summary>
        /// Saves the CDS additional information.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response to save CDS data.</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override SaveCdsAdditionalInformationResult SaveCdsAdditionalInformation(SaveCdsAdditionalInformationRequest request)
        {
            PerformAuthorization(request);

            return base.SaveCdsAdditionalInformation(request);
        }

        /// <summary>
        /// Gets the additional information to populate Cds service requests for populating cd additional references.
        /// </summary>
        /// <param name="request">CRM service Argument for getting Cds additional information</param>
        /// <returns>The additional information</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetCdsDocumentCertificateAuthorisationAdditionalReferenceResult GetCdsDocumentCertificateAuthorisationAdditionalReference(
            GetCdsDocumentCertificateAuthorisationAdditionalReferenceRequest request)
        {
            PerformAuthorization(request);

            return base.GetCdsDocumentCertificateAuthorisationAdditionalReference(request);
        }


        /// <summary>
        /// Saves the CDS document certificate authorisation additional reference.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Response to save the additional reference data.</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override SaveCdsDocumentCertificateAuthorisationAdditionalReferenceResult SaveCdsDocumentCertificateAuthorisationAdditionalReference(
            SaveCdsDocumentCertificateAuthorisationAdditionalReferenceRequest request)
        {
            PerformAuthorization(request);

            return base.SaveCdsDocumentCertificateAuthorisationAdditionalReference(request);
        }

        /// <summary>
        /// This method updates an existing CRM account given the account to be updated, the type of account the update is being carried out for and the updateReason for 
        /// (used to determine what account information is required).
        /// </summary>
        /// <param name="request">Argument for updating a CRM account</param>
        /// <returns>The updated CRM account</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override UpdateCrmAccountResult UpdateCrmAccount(UpdateCrmAccountRequest request)
        {
            PerformAuthorization(request);

            return base.UpdateCrmAccount(request);
        }

        /// <summary>
        /// This method saves email report contents to the database.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// The result of saving the email reports.
        /// </returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override SaveEmailReportsResult SaveEmailReports(SaveEmailReportsRequest request)
        {
            PerformAuthorization(request);

            return base.SaveEmailReports(request);
        }

        /// <summary>
        /// This method retrieves saved email report data.
        /// </summary>
        /// <param name="request">
        /// The request.
        /// </param>
        /// <returns>
        /// Email reports and their contents.
        /// </returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetEmailReportsResult GetEmailReports(GetEmailReportsRequest request)
        {
            PerformAuthorization(request);

            return base.GetEmailReports(request);
        }

        /// <summary>
        /// This method retrieves the types of reports available for emailing to other parties.
        /// </summary>
        /// <returns>The types of reports available for emailing to other parties</returns>
        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetEmailableReportTypesResult GetEmailableReportTypes(GetEmailableReportTypesRequest request)
        {
            PerformAuthorization(request);

            return base.GetEmailableReportTypes(request);
        }

        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetCdsDeclarationItemFavouritesResult GetCdsDeclarationItemFavourites(GetCdsDeclarationItemFavouritesRequest request)
        {
            PerformAuthorization(request);

            return base.GetCdsDeclarationItemFavourites(request);
        }

        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override SaveCdsDeclarationItemsFavouritesResult SaveCdsDeclarationItemsFavourites(SaveCdsDeclarationItemsFavouritesRequest request)
        {
            PerformAuthorization(request);

            return base.SaveCdsDeclarationItemsFavourites(request);
        }

        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override StoreItemFavouriteConfigurationForProcessingResult
            StoreItemFavouriteConfigurationForProcessing(StoreItemFavouriteConfigurationForProcessingRequest request)
        {
            PerformAuthorization(request);

            return base.StoreItemFavouriteConfigurationForProcessing(request);
        }

        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetCrmDocumentsForPartiesResult GetCrmDocumentsForParties(GetCrmDocumentsForPartiesRequest request)
        {
            PerformAuthorization(request);

            return base.GetCrmDocumentsForParties(request);
        }

        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetCrmAdditionalInformationForPartiesResult GetCrmAdditionalInformationForParties(GetCrmAdditionalInformationForPartiesRequest request)
        {
            PerformAuthorization(request);

            return base.GetCrmAdditionalInformationForParties(request);
        }

        [WaitOnBlockedEventLogPerformanceCounter(LogPerformance = false)]
        [TransactionallyScoped(TransactionType.Open)]
        public override GetCdsAccountRelationshipsResult GetCdsAccountRelationships(GetCdsAccountRelationshipsRequest request)
        {
            PerformAuthorization(request);

            return base.GetCdsAccountRelationships(request);
        }
    }
}
