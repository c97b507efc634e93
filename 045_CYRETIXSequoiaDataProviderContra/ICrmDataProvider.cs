using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface ICrmDataProvider
    {
        /// <summary>
        /// Save the column data provided as a new account if the corresponding row does not currently exist,
        /// or update the existing account record where it already exists
        /// </summary>
        /// <param name="account">Data in presentation format</param>
        /// <returns>Data of the saved entity in presentation format</returns>
        IAccountData SaveAccount(IAccountData account);

        /// <summary>
        /// Returns account record for a given account ID
        /// </summary>
        /// <param name="accountId">account ID</param>
        /// <returns>Data in presentation format</returns>
        IAccountData GetAccount(Guid accountId);

       /// <summary>
       /// Returns account record for a given account short code
       /// </summary>
       /// <param name="shortCode">short code</param>
       /// <returns>Data in presentation format</returns>
        IAccountData GetAccountByShortCode(string shortCode);

        /// <summary>
        /// Returns the main address for a given account ID
        /// </summary>
        /// <param name="accountId">account ID</param>
        /// <returns>Data in presentation format</returns>
        IAccountAddressData GetMainAddress(Guid accountId);

        /// <summary>
        /// Add a new Crm product based on the given crm product
        /// </summary>
        /// <param name="crmProductToCreate">Crm product to create</param>
        /// <returns>Created Crm product</returns>
        ICrmProduct CreateProduct(ICrmProduct crmProductToCreate);

        /// <summary>
        /// Update a Crm product based on the given CRM product
        /// </summary>
        /// <param name="crmProductToUpdate">CRM product to update</param>
        /// <returns>Updated Crm product</returns>
        ICrmProduct UpdateProduct(ICrmProduct crmProductToUpdate);

        /// <summary>
        /// Delete a Crm product based on the given Crm product
        /// </summary>
        /// <param name="crmProductId">Crm product Id to delete</param>
        /// <returns>Whether the product was successfully deleted</returns>
        bool DeleteProduct(Guid crmProductId);

        /// <summary>
        /// Query data for a given context and optional predicate
        /// </summary>
        /// <param name="sequoiaQuery">Predicate defining query</param>
        /// <param name="key">Resource or other key element of predicate</param>
        /// <returns>Data in presentation format</returns>
        IList<ICrmProductSummary> GetProductList(ISequoiaQuery sequoiaQuery, string key);

        /// <summary>
        /// Get a Crm Product based on the product code, customer Id and/or supplier Id
        /// </summary>
        /// <param name="productCode">Product code</param>
        /// <param name="customerId">Customer Id</param>
        /// <param name="supplierId">Supplier Id</param>
        /// <returns>CrmProduct</returns>
        ICrmProduct GetProduct(string productCode, Guid customerId, Guid? supplierId);

        /// <summary>
        /// Query data for given shortCode
        /// </summary>
        /// /// <param name="shortCode">shortCode</param>
        /// <returns>Data in presentation format</returns>
        IList<ICrmDocumentData> GetCrmDocuments(string shortCode);

        /// <summary>
        /// Query data for given shortCode
        /// </summary>
        /// /// <param name="shortCode">shortCode</param>
        /// <returns>Data in presentation format</returns>
        IList<ICrmAiStatementData> GetCrmAiStatements(string shortCode);

        IAccountData GetDefaultDeclarantAccount();

        IAccountData GetAccountByAccountNumber(string accountNumber);

        IList<IAccountData> GetAccounts(ISequoiaQuery sequoiaQuery);

        IList<IAccountAddressData> GetAccountAddresses(ISequoiaQuery sequoiaQuery);

        IAccountData GetDefaultCfspDeclarantAccount();

        IList<ICdsAccountRelationshipData> GetCdsAccountRelationships(Guid relatedAccountId);

        void SaveCdsAccountRelationships(IList<ICdsAccountRelationshipData> cdsAccountRelationships);

        void DeleteCdsAccountRelationships(IList<Guid> cdsAccountRelationshipIds);

        /// <summary>
        /// Get the primary CDS Account for the current user's group.
        /// </summary>
        /// <returns>The account</returns>
        IAccountData GetPrimaryCdsDeclarant();

        IList<ICrmAccountNoteData> GetActiveAccountNotes(IList<Guid> accountIds, string alertType);

        IList<ICrmCdsAdditionalInformationData> GetCrmCdsAdditionalInformation(Guid accountId);

        void DeleteCrmCdsAdditionalInformationForAccount(Guid accountId);

        void SaveCrmCdsAdditionalInformation(IList<ICrmCdsAdditionalInformationData> additionalInformation);

        IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData> GetCrmCdsDocumentCertificateAuthorisationAdditionalReferences(Guid accountId);

        void DeleteCrmCdsDocumentCertificateAuthorisationAdditionalReferencesForAccount(Guid accountId);

        void SaveCrmCdsDocumentCertificateAuthorisationAdditionalReferences(IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData> documentCertificateAuthorisationAdditionalReferences);

        void UpdateAccountAddress(IAccountAddressData addressToUpdate);

        void UpdateAccount(IAccountData accountToUpdate);

       /// <summary>
       /// Saves a collection of <see cref="ICrmEmailReportData"/>, deleting the
       /// existing ones for the account.
       /// </summary>
       /// <param name="emailreports">The report data</param>
       void ReplaceEmailReports(IList<ICrmEmailReportData> emailreports, Guid accountId);

       IList<ICrmEmailReportData> GetEmailReports(Guid accountId);

       IList<IReportTypeData> GetEmailableReportTypes();

        /// <summary>
        /// Get a list of Item Favourites for an Account
        /// </summary>
        /// <param name="accountId">The account to fetch for</param>
        /// <returns>List of item favourites</returns>
        IList<ICdsDeclarationItemFavouriteData> GetCdsDeclarationItemFavourites(Guid accountId);

        /// <summary>
        /// Create a CDS Declaration Item Favourite
        /// </summary>
        void CreateCdsDeclarationItemFavourite(ICdsDeclarationItemFavouriteData itemFavouriteData);

        /// <summary>
        /// Update a cds declaration item favourite
        /// </summary>
        void UpdateCdsDeclarationItemFavourite(ICdsDeclarationItemFavouriteData itemFavouriteData);

        /// <summary>
        /// Delete a list of Cds declaration Item favourites
        /// </summary>
        void DeleteCdsDeclarationItemFavourites(IList<Guid> cdsDeclarationItemFavouriteIds);

        /// <summary>
        /// Synchronise the item favourites with the CRM system
        /// </summary>
        /// <param name="serialised">items to sync</param>
        void SaveItemFavouriteInformation(string serialised);

        /// <summary>
        /// Get a list of Item Favourites to supply to the CRM system
        /// </summary>
        /// <returns>List of item favourites</returns>
        IList<IItemFavouritesToProcessData> GetItemFavouritesToProcess();

        /// <summary>
        /// Delete a list of processed item favourites based on ID that has been processed
        /// </summary>
        /// <param name="itemstoDelete">List of IDs that belong to processed Items</param>
        void DeleteProcessedItemFavourites(IList<Guid> itemstoDelete);

        IList<ICrmCdsAdditionalInformationData> GetAdditionalInformationForParties(IList<Guid> accountIds, DirectionOfShipmentEnum directionOfShipment, DeclarationLevelEnum declarationLevel);

        IList<ICrmCdsDocumentCertificateAuthorisationAdditionalReferenceData> GetCrmDocumentsForParties(IList<Guid> accountIds, DirectionOfShipmentEnum directionOfShipment);
    }
}
