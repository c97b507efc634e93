using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface ICustomsWarehousingDataProvider
    {
        /// <summary>
        /// Gets the Stock Header
        /// </summary>
        /// <param name="stockHeaderId">The stock header id</param>
        /// <returns>Stock Header data</returns>
        IStockHeaderData GetStockHeader(Guid stockHeaderId);

        /// <summary>
        /// Gets the stock header associated with the declaration
        /// </summary>
        /// <param name="declarationId">The declaration id</param>
        /// <returns>Stock header records</returns>
        IStockHeaderData GetStockHeaderLinkedToDeclaration(Guid declarationId);

        /// <summary>
        /// Creates stock record
        /// </summary>
        /// <param name="stockHeader">The stock header to create</param>
        /// <returns>The created stock header</returns>
        IStockHeaderData CreateStockRecord(IStockHeaderData stockHeader);

        /// <summary>
        /// Gets the Stock Declaration
        /// </summary>
        /// <param name="declarationId">The declaration on the stock to create</param>
        /// <returns>The declaration</returns>
        IStockDeclarationData GetStockDeclaration(Guid declarationId);

        /// <summary>
        /// Creates stock declaration for the Stock record
        /// </summary>
        /// <param name="stockDeclaration">Stock Declaration to create</param>
        /// <returns>The created stock declaration</returns>
        IStockDeclarationData CreateStockDeclaration(IStockDeclarationData stockDeclaration);

        /// <summary>
        /// Updates the Stock Header
        /// </summary>
        /// <param name="stockHeader">The stock header to update</param>
        void UpdateStockHeader(IStockHeaderData stockHeader);

        /// <summary>
        /// Updates the Stock Declaration
        /// </summary>
        /// <param name="stockDeclaration">The stock declaration to update</param>
        void UpdateStockDeclaration(IStockDeclarationData stockDeclaration);

        IList<IWarehouseStockSummaryData> GetStockRecords(ISequoiaQuery sequoiaQuery, int key);

        /// <summary>
        /// Creates stock party
        /// </summary>
        /// <param name="party">Party to create</param>
        /// <returns>Party created</returns>
        IStockPartyData CreateStockParty(IStockPartyData party);

         /// <summary>
        /// Gets the Stock Header by Using Stock Reference Number For Removal created in WMS
        /// </summary>
        /// <param name="stockReferenceNumber">The stock reference number</param>
        /// <returns>Stock Header data</returns>
        IStockHeaderData GetStockRecord (string stockReferenceNumber);
       
        /// <summary>
        /// Deletes Stock
        /// </summary>
        /// <param name="stockHeaderId">The stock header id to delete</param>
        void DeleteStockRecord(Guid stockHeaderId);

        /// <summary>
        /// Creates Stock Removal Data
        /// </summary>
        /// <param name="stockRemovalToCreate">The stock removal to be created</param>
        void CreateStockRemoval(IStockRemovalData stockRemovalToCreate);

        /// <summary>
        /// Updates Stock Item
        /// </summary>
        /// <param name="stockItemToUpdate">The stock item to update</param>
        void UpdateStockItem(IStockItemData stockItemToUpdate);

        /// <summary>
        /// Gets the Stock Item
        /// </summary>
        /// <param name="itemNumber">The item number to search with in stock</param>
        /// <returns>the stock item</returns>
        IStockItemData GetStockItem(int itemNumber);

        /// <summary>
        /// Updates a Stock Record Item
        /// </summary>
        /// <param name="stockRecordItemToUpdate">Stock record to update</param>
        void UpdateStockRecordItem(IStockRecordItemData stockRecordItemToUpdate);

        /// <summary>
        /// Get The stock record item
        /// </summary>
        /// <param name="convertedLotNumber">The number to search with</param>
        /// <returns>The stock record item</returns>
        IStockRecordItemData GetStockRecordItem(int convertedLotNumber);

        /// <summary>
        /// Get the stockset from the list of stock removal id
        /// This will return the stockheader with full hierarchy
        /// </summary>
        /// <param name="stockRemovalIds">The list of stock removal ids to be used to get the stock</param>
        /// <returns>Stockheader data</returns>
        IStockHeaderData GetStockHierarchy(List<Guid> stockRemovalIds);

        /// <summary>
        /// Retrieves all removals in given state
        /// </summary>
        /// <param name="statesToTest">State to test</param>
        /// <returns>All removals in given state</returns>
        IEnumerable<IStockRemovalToProcessData> GetAllRemovalsInState(params StockRemovalState[] statesToTest);

        /// <summary>
        /// Sets the state of the passed removal ids
        /// This method will disassociate removals from declaration if the state the specified is Not Processed
        /// </summary>
        /// <param name="stockRemovalIds">Removals to update</param>
        /// <param name="stateToSet">State to set to</param>
        void SetRemovalState(IList<Guid> stockRemovalIds, StockRemovalState stateToSet);

        /// <summary>
        /// Sets the state of the passed removal ids.
        /// This method will disassociate removals from declaration if the state the specified is Not Processed.
        /// </summary>
        /// <param name="stockRemovalIds">Removals to update</param>
        /// <param name="stateToSet">State to set to</param>
        /// <param name="errorMessages">Any error customs messages are set to the field(s) on the CWC_StockRemoval table if error code is not empty.</param>
        void SetRemovalState(IList<Guid> stockRemovalIds, StockRemovalState stateToSet, IList<string> errorMessages);

        /// <summary>
        /// Gets the default badge that needs to be applied to all the rows being exported from stock
        /// </summary>
        IBadgeData GetDefaultOutOfWarehouseBadge();

        /// <summary>
        /// Creates stock event
        /// </summary>
        /// <param name="stockEventToCreate">Event to create</param>
        void CreateStockEvent(IStockEventData stockEventToCreate);

        /// <summary>
        /// Gets the Stock event
        /// </summary>
        /// <param name="stockEventId">The stock event id</param>
        IStockEventData GetStockEvent(Guid stockEventId);

        /// <summary>
        /// Gets a particular item in the stock
        /// </summary>
        /// <param name="stockItemId">The stock item id</param>
        /// <returns>The Stock Item if found</returns>
        IStockRecordItemData GetStockItemById(Guid stockItemId);
		
		/// <summary>
        /// Gets stock item by stock number
        /// </summary>
        IStockRecordItemData GetStockItemByStockNumber(int stockNumber);

        /// <summary>
        /// Find a list of stock removals by specified message rquest keys
        /// </summary>
        /// <param name="sequoiaQuery">Key criteria for the message request</param>
        /// <param name="key">Database key</param>
        /// <returns>List of Stock Removal Find Data</returns>
        IList<IStockRemovalFindData> FindStockRemovals(ISequoiaQuery sequoiaQuery, int key);

        /// <summary>
        /// Gets the stock removal by id
        /// </summary>
        /// <param name="stockRemovalId">The stock removal id</param>
        /// <returns>The stock removal</returns>
        IStockRemovalData GetStockRemoval(Guid stockRemovalId);

        /// <summary>
        /// Updates stock removal
        /// </summary>
        /// <param name="stockRemovalData">Data to update the stock removal with</param>
        void UpdateStockRemoval(IStockRemovalData stockRemovalData);

        /// <summary>
        /// Gets all the removals associated to the declaration passed in
        /// </summary>
        /// <param name="declarationId">Declaration id which the removals are associated with</param>
        /// <returns>Stock Header with the removals</returns>
        IStockHeaderData GetRemovalsAssociatedToDeclaration(Guid declarationId);

        /// <summary>
        /// Updates the final 'x' flag, movementreferencenumber with the passed data the removal ids
        /// </summary>
        /// <param name="removalIds">Removal ids to update</param>
        /// <param name="finalisedTime">Date and time needed to be updated to Upload finalised date</param>
        /// <param name="movementReferenceNumber">The movement reference number to link there removals</param>
        void SetFinalisedOnRemovals(IList<Guid> removalIds, DateTime finalisedTime, string movementReferenceNumber);

        /// <summary>
        /// Unlink removals from declaration
        /// </summary>
        /// <param name="toDomain">The declaration id or movement reference number to remove removal records</param>
        void UnlinkRemovalsFromDeclaration(IEntityIdentifier toDomain);

        /// <summary>
        /// Gets the report data to display the duty and vat liability accrued since the stock had been received
        /// </summary>
        /// <param name="stockItemIds">The list of stock item ids to use to extract the info for report</param>
        /// <returns>The report rows needed to populate the report</returns>
        IList<IDutyVatLiabilityReportRow> GetDutyVatLiabilityReportRows(IList<Guid> stockItemIds);

        /// <summary>
        /// Gets the audit report data
        /// </summary>
        /// <param name="stockHeaderId">The stock header id to extract the Audit report from</param>
        /// <returns>The collection of audit report data</returns>
        IList<IAuditReportData> GetAuditReportData(Guid stockHeaderId);

        /// <summary>
        /// Set the modified by on the removals to the given user id
        /// </summary>
        /// <param name="removalIds">Removal ids to update</param>
        /// <param name="userId">User id</param>
        void SetRemovalsModifiedBy(IList<Guid> removalIds, Guid userId);

        /// <summary>
        /// Links the final Supplementary declaration with the Stock Removal declarations
        /// </summary>
        /// <param name="finalSupplementaryDeclarationId">The final Supplementary declaration id</param>
        /// <param name="stockRemovalDeclarations">The stock removal declaration ids</param>
        void LinkFinalSupplementaryDeclarationWithStockRemovals(Guid finalSupplementaryDeclarationId, IList<Guid> stockRemovalDeclarations);

        /// <summary>
        /// Get the stock removal report data needed to populate item summary report
        /// </summary>
        /// <param name="stockRemovalIds">Stock removal Ids</param>
        /// <returns>Stock removal report data</returns>
        IList<IStockRemovalReportItemData> GetStockRemovalReportItems(IList<Guid> stockRemovalIds);

        /// <summary>
        /// Creates external removal header data
        /// </summary>
        /// <param name="externalRemovalHeaderData">External Removals Header data to be created</param>
        /// <returns>the created entity. IIF the enndafater bit is set to true. Each individual row that has been mapped to customs staging is removed from the external removal data</returns>
        IExternalRemovalHeaderData CreateExternalRemovalData(IExternalRemovalHeaderData externalRemovalHeaderData);

        /// <summary>
        /// Get Available stock items
        /// </summary>
        /// <param name="productCode">Product Code</param>
        /// <param name="depositorId">Depositor Id</param>
        /// <param name="warhouseSiteId">Warehouse Site Id</param>
        /// <returns>List of available stock items</returns>
        IList<IStockRecordItemData> GetAvailableStockItems(string productCode, Guid depositorId, Guid warhouseSiteId);

        /// <summary>
        /// Gets the stock party by id
        /// </summary>
        /// <param name="stockPartyId">The stock party</param>
        /// <returns>stock party</returns>
        IStockPartyData GetStockPartyById(Guid stockPartyId);

        /// <summary>
        /// Returns list of product codes
        /// </summary>
        /// <param name="depositorId">The depositor id</param>
        /// <param name="siteId">The warehouse site id</param>
        /// <returns>List of Product Codes</returns>
        IList<IStockItemProductCodeData> GetProductCodes(Guid depositorId, Guid siteId);

        /// <summary>
        /// Gets external removal header id create for the file name
        /// </summary>
        /// <param name="fileName">The file name</param>
        /// <returns>External removal header id</returns>
        Guid? GetExternalRemovalHeaderCreatedFromFile(string fileName);

        /// <summary>
        /// Get customs staging external removal header data
        /// </summary>
        /// <param name="externalRemovalHeaderId">The external header data id</param>
        /// <returns>External Removals Header data</returns>
        IExternalRemovalHeaderData GetExternalRemovalHeaderData(Guid externalRemovalHeaderId);

        /// <summary>
        /// Get customs staging external removal row data
        /// </summary>
        /// <param name="externalRemovalRowId">The external removals row id</param>
        /// <returns>External Removal Row Data</returns>
        IExternalRemovalRowData GetExternalRemovalRowData(Guid externalRemovalRowId);

        /// <summary>
        /// Updates customs staging external removal header data
        /// </summary>
        /// <param name="headerToUpdate">header data to update</param>
        void UpdateExternalRemovalHeaderData(IExternalRemovalHeaderData headerToUpdate);

        /// <summary>
        /// Updates customs staging external removal row data
        /// </summary>
        /// <param name="rowToUpdate">Row data to update</param>
        void UpdateExternalRemovalRowData(IExternalRemovalRowData rowToUpdate);

        /// <summary>
        /// Get external removal rows by id
        /// </summary>
        /// <param name="externalRemovalRowIds">External Removal Ids</param>
        /// <returns>List of external removal data</returns>
        IList<IExternalRemovalRowData> GetExternalRemovalRows(IList<Guid> externalRemovalRowIds);

        /// <summary>
        /// Get stock items with available qty stock item summary data
        /// </summary>
        /// <param name="productCode">Product Code</param>
        /// <param name="depositorId">The depositor Id</param>
        /// <param name="warehouseSiteId">The Warehouse Site Id</param>
        /// <returns>List of stocks with available quantity</returns>
        IList<IAvailableQuantityStockItemSummary> GetAvailableQuantityStockItemSummaryData(
            string productCode, Guid depositorId, Guid warehouseSiteId);

        /// <summary>
        /// Updates external removal row state
        /// </summary>
        /// <param name="externalRemovalRowIds">External Removal Row ids</param>
        /// <param name="stateId">State Id</param>
        /// <param name="modifiedBy">Modified By/User Id</param>
        void UpdateExternalRemovalRowsState(
            IList<Guid> externalRemovalRowIds, Guid stateId, Guid? modifiedBy);

        IStockHeaderData GetStockHeaderLinkedToCdsDeclaration(Guid declarationId);

        IStockHeaderData GetStockHeaderLinkedToCdsOfflineDeclaration(Guid declarationId);

        /// <summary>
        /// Stores the next declaration UCR part to use for in warehouse declaration; this will be used if the user onsite has taken a break while completing the process of declaring out from warehouse
        /// </summary>
        /// <param name="declarationUcr">The user entered declaration ucr which is used to link the deleration ucr part to</param>
        /// <param name="declarationUcrPartNumber">The declaration ucr part to store. Normally this will be half of what was the max number that would have been used when declaring out from warehouse but the user has not actually completed this process</param>
        void StoreNextDeclarationUcrPartToUseForOutOfWarehouseDeclaration(string declarationUcr, string declarationUcrPartNumber);

        /// <summary>
        /// Gets the declaration ucr for the given declaration ucr that will be used if the user whole process declaring out form warehouse has got interupted and they have come back in later to try and process this again
        /// </summary>
        /// <param name="declarationUcr">The declaration ucr to determine and get the next declaration ucr part to use</param>
        /// <returns>The next declaration ucr part to use for the given declaration ucr</returns>
        string GetNextDeclarationUcrPartToUseForOutOfWarehouseDeclaration(string declarationUcr);

        
		 void LinkCdsDeclarationItemToStockRemovals(Guid cdsDeclarationId, Guid cdsDeclarationItemId, IList<Guid> stockRemovals, 
            StockRemovalState removalState, string buildExceptionMessage, Guid modifiedBy);
		/// <summary>
        /// Gets the stock header associated with the declaration
        /// </summary>
        /// <param name="cdsDeclarationId">The cds declaration id</param>
        /// <returns>Stock header records</returns>
        IStockHeaderData GetRemovalsAssociatedToCdsDeclaration(Guid cdsDeclarationId);

        /// <summary>
        /// Resets the state of the removals and removes all associations
        /// </summary>
        /// <param name="stockRemovalIds">Removals ids</param>
        /// <param name="modifiedBy">User id</param>
        void ResetRemovalState(IList<Guid> stockRemovalIds, Guid modifiedBy);
    }
}
