using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface IDeclarationDataProvider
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
        /// Returns a selection of declarations with relevant data for building a report.
        /// </summary>
        IEnumerable<IDeclarationReport> GetDeclarationReportData(IEnumerable<Guid> declarationIds);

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
        /// Gets the GB Declaration Fsd report rows
        /// </summary>
        IList<IFsdDeclarationReportRow> GetFsdDeclarationReportRows(Guid declarationId);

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
        /// Links the list of supplementary declarations to the specified Final Supplementary Declaration identifier
        /// </summary>
        /// <param name="fsdDeclarationId">Final Supplementary Declaration identifier</param>
        /// <param name="supplementaries">List of Supplementary Declaration to link to the Final Supplementary Declaration</param>
        void LinkSupplementariesToFinalSupplementaryDeclaration(Guid fsdDeclarationId, IList<IUnreportedCfspDeclarationSummary> supplementaries);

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
        /// link the Frontiers List to the specified Final Supplementary Declaration identifier
        /// </summary>
        /// <param name="fsdDeclarationId">Final Supplementary Declaration identifier</param>
        /// <param name="frontiers">List of frontiers to link to the Final Supplementary Declaration</param>
        void LinkFrontiersToFsd(Guid fsdDeclarationId, IList<IUnreportedCfspDeclarationSummary> frontiers);

        /// <summary>
        /// Link the list of orphaned supplementary summaries to the specified Final Supplementary Declaration identifier
        /// </summary>
        void LinkOrphansToFsd(Guid fsdDeclarationId, IList<IUnreportedCfspDeclarationSummary> orphans);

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

        /// <summary>
        /// Gets the GB declaration for the MUCR.  Optionally locks the data.
        /// </summary>
        /// <param name="masterUcr">The master UCR.</param>
        /// <param name="doNotLockDatabase">If set to <c>true</c> indicates that the data should not be locked.</param>
        /// <returns>The declaration.</returns>
        IGbDeclarationData GetGbDeclarationByMucr(string masterUcr, bool doNotLockDatabase);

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

        /// <summary>
        /// Returns all the header details for the given declaration
        /// </summary>
        /// <param name="declarationId">Unique ID for a declaration</param>
        /// <returns>Header details for a declaration</returns>
        IDeclarationHeader GetDeclarationHeaderDetails(Guid declarationId);

        /// <summary>
        /// Gets the Declaration Item for an ItemId
        /// </summary>
        /// <param name="itemId">The Item Identifier</param>
        /// <param name="retrieveSubordinateRecords">If retrieveSubordinateRecords is true, also retrieve the associated UnitSupplementaryQuantities and AdditionalCodes</param>
        /// <returns>The Declaration Item Domain Object for an ItemId</returns>
        IDeclarationItem GetDeclarationItemDetails(Guid itemId, bool retrieveSubordinateRecords);

        /// <summary>
        /// Updates CfspFrontierSummary
        /// </summary>
        /// <param name="cfspFrontierSummaryData">CfspFrontierSummaryData to be updated</param>
        void UpdateCfspFrontierSummary(ICfspFrontierSummaryData cfspFrontierSummaryData);

        /// <summary>
        /// Retrieves cfsp frontier summary data
        /// </summary>
        /// <param name="cfspFrontierSummaryId">cfspFrontierSummaryd to used to retrieve data</param>
        /// <returns>Cfsp Frontier Summary</returns>
        ICfspFrontierSummaryData GetCfspFrontierSummaryById(Guid cfspFrontierSummaryId);

        /// <summary>Gets the declaration type name for declarationId</summary>
        /// <param name="declarationId">Unique ID for the declaration</param>
        /// <returns>Declaration type name</returns>
        string GetDeclarationType(Guid declarationId);

        /// <summary>Gets the declaration cpc code for declarationId</summary>
        /// <param name="declarationId">Unique ID for the declaration</param>
        /// <returns>Declaration cpc code</returns>
        string GetDeclarationCpc(Guid declarationId);

        /// <summary>
        /// Retrieves CfspSupplementarySummaryData portion for the declarationId passed
        /// </summary>
        /// <param name="declarationId">declaration id for which cfspsupplementarydata to be retrieved</param>
        /// <returns>CfspSupplementarySummaryData</returns>
        ICfspSupplementarySummaryData GetCfspSupplementarySummaryByDeclarationId(Guid declarationId);

        /// <summary>
        /// Retrieves CfspOrphanedSupplementarySummaryData for the declarationId passed
        /// </summary>
        /// <param name="declarationId">declaration id for which orphaned cfspsupplementarydata to be retrieved</param>
        /// <returns>CfspOrphanedSupplementarySummaryData</returns>
        ICfspOrphanedSupplementarySummaryData GetCfspOrphanedSupplementarySummaryByDeclarationId(Guid declarationId);

        /// <summary>
        /// Deletes the frontier summary
        /// </summary>
        /// <param name="cfspFrontierSummaryId">The frontier summary ID to delete</param>
        void DeleteCfspFrontierSummary(Guid cfspFrontierSummaryId);

        /// <summary>
        /// Deletes the supplementary summary
        /// </summary>
        /// <param name="cfspSupplementarySummaryId">The supplementary summary ID to delete</param>
        void DeleteCfspSupplementarySummary(Guid cfspSupplementarySummaryId);

        /// <summary>
        /// Deletes the orphaned supplementary summary
        /// </summary>
        /// <param name="cfspOrphanedSupplementarySummaryId">The orphaned supplementary summary ID to delete</param>
        void DeleteCfspOrphanedSupplementarySummary(Guid cfspOrphanedSupplementarySummaryId);

        /// <summary>Gets the UCR of the specified declaration.</summary>
        /// <param name="declarationId">The declaration id.</param>
        /// <returns>The UCR of the declaration.</returns>
        string GetDeclarationUcr(Guid declarationId);

        void AddErrorResponses(Guid declarationId, Guid sadHeaderId, DateTime responseTime, IList<IGbErrorResponseData> errorResponseDataList);

        /// <summary>
        /// Gets the message content of the most recent CUSDEC associated with the declaration
        /// </summary>
        /// <param name="declarationId">The declaration id</param>
        /// <returns>The content of the most recent declaration CUSDEC</returns>
        string GetLatestCusdecMessage(Guid declarationId);

        /// <summary>
        /// Gets the GB declaration.
        /// </summary>
        /// <param name="declarationId">The declaration id.</param>
        /// <returns>The declaration.</returns>
        IGbDeclarationData GetGbDeclaration(Guid declarationId);

        /// <summary>
        /// Gets an existing declaration identifier by its data.
        /// </summary>
        /// <param name="ducr">The DUCR to search on.</param>
        /// <param name="partNumber">The part number to search on.</param>
        /// <returns>The declaration id or null if no matching declaration could be found.</returns>
        Guid? GetDeclarationIdMatchingDucr(string ducr, string partNumber);

        

        /// <summary>
        /// Gets the GB declaration using the DUCR and DUCR Part
        /// </summary>
        /// <param name="declarationUcr">The DUCR</param>
        /// <param name="declarationUcrPartNumber">The DUCR Part</param>
        /// <returns>The declaration.</returns>
        IGbDeclarationData GetGbDeclarationByDucr(string declarationUcr, string declarationUcrPartNumber);

        /// <summary>
        /// Gets a sub division based on the specified sub division code
        /// </summary>
        /// <param name="declarationType">The declaration category code.</param>
        /// <param name="subDivisionCode">The sub division to search on</param>
        /// <returns>The sub division or null if no matching declaration could be found.</returns>
        ISubDivisionData GetUsableSubDivision(string declarationType, string subDivisionCode);

        /// <summary>
        /// Gets the Removal Declaration for the specified declaration identifier
        /// </summary>
        /// <param name="removalDeclarationId">The declaration identifier.</param>
        /// <returns>The removal declaration or null if no removal declaration could be found.</returns>
        IRemovalDeclarationData GetRemovalDeclaration(Guid removalDeclarationId);

        /// <summary>
        /// Gets the declaration type id for the declarationss
        /// </summary>
        Guid? GetDeclarationTypeId(Guid declarationId);

        /// <summary>
        /// Gets the declaration badge id for the declarationss
        /// </summary>
        Guid? GetDeclarationBadgeId(Guid declarationId);

        void RefreshCfspFrontierSummarySupplementaryDeclarationCount(Guid cfspFrontierSummaryId);

        /// <summary>
        /// Gets the latest response.
        /// </summary>
        /// <param name="declarationId">The declaration identifier.</param>
        /// <returns>The latest response.</returns>
        IGbSadAcceptanceResponseData GetLastResponse(Guid declarationId);

        /// <summary>
        /// Returns a list of declaration ucr and ucr part for the given ducr.
        /// </summary>
        /// <param name="declarationUcr">DUCR</param>
        IList<string> GetDeclarationUcrPartNumbersAssociatedToDeclaration(string declarationUcr);

        /// <summary>
        /// Updates the DeclarationHeader to contain the specified defaults
        /// </summary>
        /// <param name="crmDefaultDataToUpdate">The data of type ICrmDeclarationDefaultDetailsData which needs to be updated to the Declaration.</param>
        void UpdateDeclarationDefaults(ICrmDeclarationDefaultDetailsData crmDefaultDataToUpdate);

        /// <summary>
        /// Updates the Declaration according to the specified details for Arrival.
        /// </summary>
        /// <param name="declarationId">The declaration id.</param>
        /// <param name="userId">The user id.</param>
        /// <param name="subDivisionTypeId">The sub division type id.</param>
        /// <param name="transportCountryId">The transport country id.</param>
        /// <param name="transportIdentity">The transport identity.</param>
        /// <param name="reason">The reason.</param>
        void UpdateDeclarationForArrival(Guid declarationId, Guid userId, Guid subDivisionTypeId, Guid? transportCountryId, string transportIdentity, string reason);

        /// <summary>
        /// Gets unarrived declarations for a single transporter or trailer for road haul
        /// </summary>
        /// <param name="entityId">transporter or trailer id</param>
        /// <param name="queryType">query type i.e. trailer or vehicle</param>
        /// <returns>Array of unarrived declarations for a single transporter or trailer</returns>
        IList<IUnarrivedRoadDeclarationData> GetUnArrivedRoadDeclarations(Guid entityId, string queryType);

        /// <summary>
        /// Creates declaration defaults in destination database for declaration creation
        /// </summary>
        /// <param name="crmDeclarationDefaultDetailsData">Declaration defaults data to be used to create a defaults record</param>
        void CreateDeclarationDefaults(ICrmDeclarationDefaultDetailsData crmDeclarationDefaultDetailsData);

        /// <summary>
        /// Gets the item count of the declaration items associated with the supplied shipment id list
        /// </summary>
        /// <param name="shipmentIdentifiers">Shipment Ids</param>
        /// <returns>Item count</returns>
        int GetDeclarationItemCountAssociatedToShipments(List<Guid> shipmentIdentifiers);

        /// <summary>
        /// Updates the declaration status for the declaration based on the specified declaration key.
        /// </summary>
        /// <param name="declarationUcr">Declaration UCR</param>
        /// <param name="declarationUcrPart">DUCR part number</param>
        /// <param name="declarationStatusId">Status to which it has to be updated</param>
        /// <param name="statusDate">Date with time in local timezone on GB VN instance</param>
        void UpdateDeclarationStatusByNaturalKey(string declarationUcr, string declarationUcrPart, Guid declarationStatusId, DateTime statusDate);

        /// <summary>
        /// Gets the declaration identifer and related master ucr information for gb declaration who's sad is accepted and also having arrival date time.
        /// </summary>
        /// <returns>List of declaration identifer and related master ucr information for gb declaration</returns>
        IList<IGbDeclarationIdentifierData> GetAllAcceptedImportDeclarationInformation();

        /// <summary>
        /// Sets the estimated pre clearance status on the declaration.
        /// </summary>
        /// <param name="declarationId">The Id of the declaration to update the status for.</param>
        /// <param name="preClearanceDeclarationStatusId">The id of the status to set on the declaration</param>
        void SetPreClearanceDeclarationStatus(Guid declarationId, Guid preClearanceDeclarationStatusId);

        /// <summary>
        /// Updates the decalaration Ics code on the declaration header
        /// </summary>
        /// <param name="declarationId">Declaration Id to update</param>
        /// <param name="icsCodeId">Ics code Id to update</param>
        void UpdateDeclarationIcsCode(Guid declarationId, Guid icsCodeId);
    }
}
