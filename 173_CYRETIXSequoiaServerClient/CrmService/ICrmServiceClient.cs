#region Using Directives

using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;
using CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts;
using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;

#endregion

namespace CYRETIX.Sequoia.Server.Client.CrmService
{
    /// <summary>
    /// CrmServiceClient
    /// </summary>
    public interface ICrmServiceClient : IServiceClient
    {
        /// <summary>Gets the account.</summary>
        /// <param name="request">The request for the get account.</param>
        /// <returns>The GetAccountResponse object.</returns>
        GetAccountResponse GetAccount(GetAccountRequest request);

        /// <summary>GetAccountMatchingShortCode</summary>
        /// <param name="request">The request for the get account matching short code.</param>
        /// <returns>The GetAccountMatchingShortCodeResponse object.</returns>
        GetAccountMatchingShortCodeResponse GetAccountMatchingShortCode(GetAccountMatchingShortcodeRequest request);

        /// <summary>Gets the account matching short code.</summary>
        /// <param name="shortCode">The short code.</param>
        /// <returns>IAccount instance.</returns>
        IAccount GetAccountMatchingShortCode(string shortCode);


        /// <summary>Creates the product.</summary>
        /// <param name="productToCreate">The details of the product to create.</param>
        /// <returns>The created product.</returns>
        CrmProductDto CreateProduct(CrmProductDto productToCreate);

        /// <summary>Updates the specified product details.</summary>
        /// <param name="productToUpdate">The details of the Product to update.</param>
        void UpdateProduct(CrmProductDto productToUpdate);

        /// <summary>Deletes the product with the specified id.</summary>
        /// <param name="productIdToDelete">The identifier for the product to delete.</param>
        void DeleteProduct(Guid productIdToDelete);

        /// <summary>GetProductList</summary>
        /// <param name="sequoiaQuery">Details of the query that will determine what records to be returned.</param>
        /// <param name="key">Key to load product for.</param>
        /// <returns>Returns List of product summaries.</returns>
        IList<CrmProductSummaryDto> GetProductList(SequoiaQueryDto sequoiaQuery, string key);

        /// <summary>Gets the product.</summary>
        /// <param name="request">The request for the get product.</param>
        /// <returns>The product.</returns>
        CrmProductDto GetProduct(GetProductRequest request);

        /// <summary>Creates the account.</summary>
        /// <param name="accountDetailsToCreate">The details of the account to create.</param>
        /// <returns>IAccount.</returns>
        IAccount CreateAccount(IAccount accountDetailsToCreate);

        /// <summary>Gets the CRM documents.</summary>
        /// <param name="accountShortCode">The account short code.</param>
        /// <returns>The list of documents.</returns>
        IList<ICrmDocument> GetCrmDocuments(string accountShortCode);

        /// <summary>Gets the CRM authorisation items (AI's).</summary>
        /// <param name="accountShortCode">The account short code.</param>
        /// <returns>The list of AI statements.</returns>
        IList<ICrmAiStatement> GetCrmAiStatements(string accountShortCode);

        IAccount GetDefaultDeclarantAccount(); 

        /// <summary>MapXmlToAccount</summary>
        /// <param name="xml">XML of the account to be mapped</param>
        /// <returns>CRM Account entity.</returns>
        IAccount MapXmlToAccount(string xml);

        /// <summary>GetAccountMatchingAccountNumber</summary>
        /// <param name="accountNumber">Account number to get the account for.</param>
        /// <returns>The CRM account with the matching account number.</returns>
        IAccount GetAccountMatchingAccountNumber(string accountNumber);

        /// <summary>GetAccount</summary>
        /// <param name="accountIdentifier">Account Identifier for the account we want to get.</param>
        /// <returns>The CRM account with the matching identifier</returns>
        IAccount GetAccount(IEntityIdentifier accountIdentifier);

        /// <summary>Gets the accounts based on the query provided.</summary>
        /// <param name="sequoiaQuery">The sequoia query.</param>
        /// <returns>Account list matching query.</returns>
        IList<IAccount> GetAccounts(ISequoiaQuery sequoiaQuery);

        /// <summary>GetAccountAddresses</summary>
        /// <param name="sequoiaQuery">Account Search Terms.</param>
        /// <returns>List of addresses matching the query.</returns>
        IList<IAccountAddress> GetAccountAddresses(ISequoiaQuery sequoiaQuery);

        /// <summary>Gets the default CFSP declarant account.</summary>
        /// <returns>The default CFSP declarant account.</returns>
        IAccount GetDefaultCfspDeclarantAccount();

        /// <summary>Save CDS account relationships.</summary>
        /// <param name="accountIdentifier">The identifier of the account to update.</param>
        /// <param name="relationships">The list of account relationships to associate to the given account.</param>
        void SaveCdsAccountRelationships(IEntityIdentifier accountIdentifier, IList<ICdsAccountRelationship> relationships);

        /// <summary>Gets the CDS account relationships.</summary>
        /// <param name="accountIdentifier">The identifier of the account to get the relationships for.</param>
        IList<ICdsAccountRelationship> GetCdsAccountRelationships(IEntityIdentifier accountIdentifier);

        /// <summary>Gets the primary cds declarant.</summary>
        IAccount GetPrimaryCdsDeclarant();

        /// <summary>GetActiveAccountNotes</summary>
        /// <param name="accountIdentifiers">Account Identifiers.</param>
        /// <param name="alertType">Alert Type.</param>
        /// <returns>Returns List of Account notes.</returns>
        IList<ICrmAccountNote> GetActiveAccountNotes(IList<IEntityIdentifier> accountIdentifiers, string alertType);

        /// <summary>Gets the CDS additional information.</summary>
        /// <param name="accountIdentifier">The identifier of the account to get the additional information for.</param>
        IList<ICrmCdsAdditionalInformation> GetCdsAdditionalInformation(IEntityIdentifier accountIdentifier);

        /// <summary>Saves the CDS additional information.</summary>
        /// <param name="accountIdentifier">The identifier of the account to update.</param>
        /// <param name="additionalInformation">The list of account additional information to associate to the given account.</param>
        void SaveCdsAdditionalInformation(IEntityIdentifier accountIdentifier, IList<ICrmCdsAdditionalInformation> additionalInformation);

        /// <summary>Gets the CDS document certificate authorisation additional reference.</summary>
        /// <param name="accountIdentifier">The identifier of the account to get the additional references for.</param>
        /// <returns>CDS Document/Certificate/Authorisation Details for the account.</returns>
        IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> GetCdsDocumentCertificateAuthorisationAdditionalReference(IEntityIdentifier accountIdentifier);

        /// <summary>Saves the CDS document certificate authorisation additional references.</summary>
        /// <param name="accountIdentifier">The identifier of the account to update.</param>
        /// <param name="documentsCertificatesAuthorisastionDetails">Details.</param>
        void SaveCdsDocumentCertificateAuthorisationAdditionalReference(IEntityIdentifier accountIdentifier, IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> documentsCertificatesAuthorisastionDetails);

        /// <summary>Updates the CRM Account.</summary>
        /// <param name="account">The CRM account to update.</param>
        void UpdateCrmAccount(IAccount account);

        /// <summary>Saves the email reports.</summary>
        /// <param name="emailReports">The list of email reports to save.</param>
        /// <param name="associatedAccountIdentifier">The identifier of the account these reports are intended to be associated with.</param>
        IList<ICrmEmailReport> SaveEmailReports(IList<ICrmEmailReport> emailReports, IEntityIdentifier associatedAccountIdentifier);

        /// <summary>Gets the configured email reports.</summary>
        /// <param name="associatedAccountIdentifier">The associated account for which to get the reports.</param>
        IList<ICrmEmailReport> GetEmailReports(IEntityIdentifier associatedAccountIdentifier);

        /// <summary>Gets the types of CRM report that support emailing.</summary>
        /// <returns>A list of report types.</returns>
        IList<IReportType> GetEmailableReportTypes();

        /// <summary>Gets the CDS declaration item favourites.</summary>
        /// <param name="accountIdentifier">The identifier of the account to get the CDS declaration item favourites for.</param>
        IList<ICdsDeclarationItemFavourite> GetCdsDeclarationItemFavourites(IEntityIdentifier accountIdentifier);

        /// <summary>Saves the CDS declaration items favourites.</summary>
        /// <param name="accountIdentifier">The identifier of the account to save the CDS declaration item favourites for.</param>
        /// <param name="itemFavouritesContexts">The details of the item favourites to save.</param>
        void SaveCdsDeclarationItemsFavourites(IEntityIdentifier accountIdentifier,
                                               IList<SaveCdsDeclarationItemFavouriteContext> itemFavouritesContexts);

        /// <summary>Stores the item favourite configuration for processing.</summary>
        /// <param name="itemFavouriteInformation">The list of item favourite configuration information.</param>
        void StoreItemFavouriteConfigurationForProcessing(IList<CdsItemFavouriteInformation> itemFavouriteInformation);

        /// <summary>Gets the CRM documents for the given parties.</summary>
        /// <param name="accountEntityIdentifiers">The collection of account identifiers to get the CRM documents for.</param>
        /// <param name="directionOfShipmentEnum">The direction of the shipment.</param>
        IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReference> GetCrmDocumentsForParties(IList<IEntityIdentifier> accountEntityIdentifiers, DirectionOfShipmentEnum directionOfShipmentEnum);

        /// <summary>Gets the CRM additional information for parties.</summary>
        /// <param name="accountEntityIdentifiers">The collection of account identifiers to get the CRM additional information for.</param>
        /// <param name="directionOfShipmentEnum">The direction of the shipment.</param>
        /// <param name="declarationLevel">The declaration level for the declaration.</param>
        IList<ICrmCdsAdditionalInformation> GetCrmAdditionalInformationForParties(IList<IEntityIdentifier> accountEntityIdentifiers,
                                                                                  DirectionOfShipmentEnum directionOfShipmentEnum, DeclarationLevelEnum declarationLevel);
    }
}
