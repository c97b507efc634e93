using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface IDeclarationDataProviderDevForce
    {
        /// <summary>
        /// Get the related Declaration details for a given Quanebex Inventory UP item.
        /// </summary>
        /// <param name="quanebexInventory">Quanebex Inventory domain UP object</param>
        /// <returns>Quanebex Related Declaration</returns>
        IQuanebexRelatedDeclaration GetQuanebexRelatedDeclaration(IQuanebexInventory quanebexInventory);

        /// <summary>
        /// Get the Declaration Item Record for the specified item identifier. The Subordinate records are retrieved if the flag is passed in
        /// </summary>
        /// <param name="declarationItemId">Declaration Item Identifier</param>
        /// <param name="getSubordinateRecords">Get all subordinate records </param>
        /// <returns>Return DeclarationItem domain object</returns>
        IDeclarationItem GetDeclarationItem(Guid declarationItemId, bool getSubordinateRecords);

        /// <summary>
        /// This method retrieves the declaration header belonging to a SadHeader
        /// </summary>
        /// <param name="declarationId">Declaration identifier</param>
        /// <returns>Returns the Declaration header belonging to a SadHeader</returns>
        IDeclarationHeader GetSadHeaderByDeclarationId(Guid declarationId);

        /// <summary>
        /// Gets the item response details for declaration
        /// </summary>
        IItemResponse GetItemResponse(Guid declarationItemId);

        /// <summary>
        /// Returns the declaration party object for the given declaration based on the party role
        /// </summary>
        /// <param name="declarationId">Declaration identifier</param>
        /// <returns>Returns a declaration party object based on the party role</returns>
        IDeclarationParty GetConsigneeParty(Guid declarationId);


        /// <summary>
        /// Returns the declaration party object for the given declaration based on the party role
        /// </summary>
        /// <param name="declarationId">Declaration identifier</param>
        /// <returns>Returns a declaration party object based on the party role</returns>
        IDeclarationParty GetConsignorParty(Guid declarationId);

        /// <summary>
        /// Returns the declaration party object for the given declaration based on the party role
        /// </summary>
        /// <param name="declarationId">Declaration identifier</param>
        /// <returns>Returns a declaration party object based on the party role</returns>
        IDeclarationParty GetDeclarantParty(Guid declarationId);

        /// <summary>
        /// Returns the warehouse premises for the given declaration
        /// </summary>
        /// <param name="declarationId">Declaration identifier</param>
        /// <returns>Returns a warehouse premises object </returns>
        IWarehousePremises GetPremises(Guid declarationId);

        /// <summary>
        /// This method retrieves a particular acceptance response
        /// </summary>
        /// <param name="declarationId">Declaration identifier</param>
        /// <returns>Acceptance response</returns>
        ISadAcceptanceResponse GetSadAcceptanceResponse(Guid declarationId);

        /// <summary>
        /// Gets all of the declaration Items for the declaration
        /// </summary>
        /// <param name="declarationId">Declaration ID</param>
        /// <returns>IList of declarationItemIds</returns>
        IList<Guid> GetDeclarationItemIdsForDeclaration(Guid declarationId);

        /// <summary>
        /// Gets clearing sub division code for the provided declaration
        /// </summary>
        /// <param name="declarationId">Unique declaration id</param>
        string GetDeclarationSubDivision(Guid declarationId);

        /// <summary>
        /// This method gets the offline import declaration data from the declaration data provider
        /// </summary>
        IOfflineImportDeclaration GetOfflineImportDeclaration(Guid primaryKeyValue);

        /// <summary>
        /// This method gets the offline import declaration data from the declaration data provider
        /// </summary>
        IOfflineImportDeclaration GetOfflineImportDeclaration(string declarationUcr, string declarationUcrPartNumber);

        /// <summary>
        /// This method creates the offline import declaration using the offline import declaration passed as a parameter.
        /// </summary>
        /// <param name="declarationToCreate">The offline import declaration to create</param>
        /// <returns>The newly created offline import declaration</returns>
        IOfflineImportDeclaration CreateOfflineImportDeclaration(IOfflineImportDeclaration declarationToCreate);

        /// <summary>
        /// This method updates the offline import declaration using the offline import declaration passed as a parameter.
        /// </summary>
        /// <param name="declarationToUpdate">The offline import declaration to update</param>
        /// <returns>The newly updated offline import declaration</returns>
        IOfflineImportDeclaration UpdateOfflineImportDeclaration(IOfflineImportDeclaration declarationToUpdate);
        
        /// <summary>
        /// Deletes the specified offline import declaration in the OfflineImportDeclaration table.
        /// </summary>
        /// <param name="declarationToDelete">The offline import declaration to delete</param>
        void DeleteOfflineImportDeclaration(IOfflineImportDeclaration declarationToDelete);

        /// <summary>
        /// Deletes the offline import declaration in the OfflineImportDeclaration table with the matching id.
        /// </summary>
        /// <param name="offlineImportDeclarationIdToDelete">The id of the offline import declaration to delete</param>
        void DeleteOfflineImportDeclaration(Guid offlineImportDeclarationIdToDelete);

        /// <summary>
        /// Creates a CFSP declaration frontier summary
        /// </summary>
        /// <returns>The newly created CfspDeclarationFrontierSummary</returns>
        ICfspDeclarationFrontierSummary CreateCfspDeclarationFrontierSummary(ICfspDeclarationFrontierSummary cfspDeclarationFrontierSummary);

        /// <summary>
        /// Gets the CFSP declaration frontier summary for the specified identifier
        /// </summary>
        /// <param name="cfspDeclarationFrontierSummaryId">The id of the CfspDeclarationFrontierSummary</param>
        ICfspDeclarationFrontierSummary GetCfspDeclarationFrontierSummary(Guid cfspDeclarationFrontierSummaryId);

        /// <summary>
        /// Updates a CFSP declaration frontier summary
        /// </summary>
        /// <param name="cfspDeclarationFrontierSummary">The CfspDeclarationFrontierSummary to update</param>
        /// <returns>The updated CfspDeclarationFrontierSummary</returns>
        ICfspDeclarationFrontierSummary UpdateCfspDeclarationFrontierSummary(ICfspDeclarationFrontierSummary cfspDeclarationFrontierSummary);

        /// <summary>
        /// Creates a CFSP supplementary summary
        /// </summary>
        /// <returns>The newly created cfspSupplementarySummary</returns>
        ICfspSupplementarySummary CreateCfspSupplementarySummary(ICfspSupplementarySummary cfspSupplementarySummary);

        /// <summary>
        /// Updates a CFSP supplementary summary
        /// </summary>
        /// <param name="cfspSupplementarySummary">The CfspSupplementarySummary to update</param>
        /// <returns>The updated CfspSupplementarySummary</returns>
        ICfspSupplementarySummary UpdateCfspSupplementarySummary(ICfspSupplementarySummary cfspSupplementarySummary);

        /// <summary>
        /// Gets the declaration configuration
        /// </summary>
        IDeclarationConfiguration GetDeclarationConfiguration();

        /// <summary>
        /// Gets the supplementary summary from the declaration data provider
        /// </summary>
        ICfspSupplementarySummary GetSupplementarySummaryFromDeclaration(Guid declarationid);

        /// <summary>
        /// Gets the frontier summary for the supplementary summary passed in
        /// </summary>
        ICfspDeclarationFrontierSummary GetFrontierSummaryForSupplementaryDeclaration(Guid supplementaryDeclarationId);

        /// <summary>
        /// Gets the CFSP reporting period from the declaration data provider
        /// </summary>
        ICfspReportingPeriod GetCfspReportingPeriod(DateTime queryDateTime);

        /// <summary>
        /// Gets the unreported cfsp declaration summary from the data provider
        /// </summary>
        /// <param name="authorisedTraderId">Authorised Trader identifier</param>
        /// <param name="reportingPeriodStart">Reporting Period Start</param>
        /// <param name="reportingPeriodEnd">Reporting Period End</param>
        /// <param name="branchReferenceCode">Branch Reference Code</param>
        /// <returns>List of Unreported supplementary declarations for the specified input</returns>
        IList<IUnreportedCfspDeclarationSummary> GetUnreportedSupplementaryDeclarationsForTrader(Guid authorisedTraderId,
                                                                                  DateTime reportingPeriodStart,
                                                                                  DateTime reportingPeriodEnd,
                                                                                  string branchReferenceCode);

        /// <summary>Gets the FSD declaration summary from the data provider</summary>
        /// <param name="authorisedTraderId">Authorised Trader identifier</param>
        /// <param name="reportingPeriodStart">Reporting Period Start</param>
        /// <param name="reportingPeriodEnd">Reporting Period End</param>
        /// <param name="branchReference">Branch Reference</param>
        /// <returns>The final supplementary declaration summary (if applicable)</returns>
        IFsdDeclarationSummary GetFinalSupplementaryDeclarationSummary(Guid authorisedTraderId,
                                                                       DateTime reportingPeriodStart,
                                                                       DateTime reportingPeriodEnd,
                                                                       string branchReference = null);

        /// <summary>
        /// Gets the orphaned cfsp supplementary summary from the declaration data provider
        /// </summary>
        ICfspOrphanedSupplementarySummary GetOrphanedSupplementarySummaryFromDeclaration(Guid declarationId);

        /// <summary>
        /// Creates an orphaned supplementary summary 
        /// </summary>
        ICfspOrphanedSupplementarySummary CreateCfspOrphanedSupplementarySummary(ICfspOrphanedSupplementarySummary domainObject);

        /// <summary>
        /// Updates a cfsp orphaned supplementary summary 
        /// </summary>
        void UpdateCfspOrphanedSupplementarySummary(ICfspOrphanedSupplementarySummary toDomain);

        /// <summary>
        /// Gets the default data for a haulier or importer entry
        /// </summary>
        /// <param name="accountId">Unique ID for the account</param>
        /// <returns>The default data domain object</returns>
        ICrmDeclarationDefaultData GetDeclarationDefaultData(Guid accountId);


        IGbDeclarationData GetGbDeclaration(string declarationUcr, string declarationUcrPartNumber);

        /// <summary>
        /// Creates the GB declaration using the declaration passed as a parameter.
        /// </summary>
        /// <param name="declaration">The declaration to create</param>
        /// <returns>The newly created declaration</returns>
        IGbDeclaration CreateGbDeclaration(IGbDeclaration declaration);

        /// <summary>
        /// Save Declaration
        /// </summary>
        /// <param name="declarationToSave">DeclarationHeaderData to be saved</param>
        /// <returns>DeclarationHeaderData</returns>
        IDeclarationHeaderData SaveDeclaration(IDeclarationHeaderData declarationToSave);
        Guid DeleteDeclaration(string declarationUcr, string declarationPartNumber);

        /// <summary>
        /// Gets the CPC details for the given CPC code.
        /// </summary>
        /// <param name="cpcCode">The CPC Code to search for</param>
        /// <returns>The CpcDetail</returns>
        ICpcDetailData GetCpcDetails(string cpcCode);

        IList<IMeasurePreferenceCorrelationData> GetMeasurePreferenceCorrelation(string preferenceCode);
        string GetDucrDetailsForExistingDeclaration(Guid declarationId);
        void SaveDucrDetailsForOutOfWarehouseDeclaration(Guid declarationId, string ducr, string ducrPart);
        string GetDucrDetailsForOutOfWarehouseDeclaration(Guid intoWarehouseDeclarationId);
        IList<IMeasurePreferenceCorrelationData> GetMeasurePreferenceCorrelationByMeasureGroup(string measureGroupCode);

        /// <summary>
        /// Replaces all the CRM CPC defaults for the account.
        /// </summary>
        /// <param name="accountId">The account to replace the defaults for</param>
        /// <param name="crmCpcDefaults">The new defaults</param>
        void ReplaceCrmCpcDefaults(Guid accountId, IList<ICrmCpcDefaultData> crmCpcDefaults);

        /// <summary>
        /// Returns all the CRM CPC defaults for the given account.
        /// </summary>
        /// <param name="accountId">The accoutn to retrieiev the defaults for</param>
        /// <returns>The account's defaults</returns>
        IList<ICrmCpcDefaultData> GetCrmCpcDefaults(Guid accountId);

        IGbDeclarationData GetGbDeclarationByMucr(string masterUcr, bool doNotLockData);

        /// <summary>
        /// Updates the GB declaration.
        /// </summary>
        /// <param name="declaration">The declaration to update.</param>
        /// <returns>The updated declaration including in new version number and updated timestamps.</returns>
        IGbDeclaration UpdateGbDeclaration(IGbDeclaration declaration);

        /// <summary>
        /// Gets the declaration Ucr using the supplied declaration ID
        /// </summary>
        /// <param name="declarationId">Unique ID for the declaration</param>
        /// <returns>Declaration UCR + Part No</returns>
        IDeclarationSummary GetDeclarationSummary(Guid declarationId);
    }
}
