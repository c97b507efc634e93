using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface IDeclarationDataProviderPetaPoco
    {
        /// <summary>
        /// Returns all the header details for the given declaration
        /// </summary>
        /// <param name="declarationId">Unique ID for a declaration</param>
        /// <returns>Header details for a declaration</returns>
        IDeclarationHeader GetDeclarationDetails(Guid declarationId);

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
        /// Gets the GB Declaration Fsd report rows
        /// </summary>
        IList<IFsdDeclarationReportRow> GetFsdDeclarationReportRows(Guid declarationId);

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

        IEnumerable<IDeclarationReport> GetDeclarationReportData(IEnumerable<Guid> declarationIds);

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
        /// Links the list of supplementary declarations to the specified Final Supplementary Declaration identifier
        /// </summary>
        /// <param name="fsdDeclarationId">Final Supplementary Declaration identifier</param>
        /// <param name="supplementaries">List of Supplementary Declaration to link to the Final Supplementary Declaration</param>
        void LinkSupplementariesToFinalSupplementaryDeclaration(Guid fsdDeclarationId, IList<IUnreportedCfspDeclarationSummary> supplementaries);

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
        /// <param name="declarationId">transporter or trailer id</param>
        /// <param name="queryType">query type i.e. trailer or vehicle</param>
        /// <returns>Array of unarrived declarations for a single transporter or trailer</returns>
        IList<IUnarrivedRoadDeclarationData> GetUnArrivedRoadDeclarationData(Guid declarationId, string queryType);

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
