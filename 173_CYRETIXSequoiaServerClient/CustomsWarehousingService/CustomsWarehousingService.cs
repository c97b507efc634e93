/*
 * Declares the client calls for customs warehouse stock: stock records and their items, removals
 * and adjustments, liability, audit and removal reports, the import of external removal files, and
 * the linking, finalising and resetting of removals against declarations. The declaration calls
 * come in two forms, one taking a declaration identifier and one taking a CDS declaration
 * identifier. Identifiers are mixed across the calls: some take Guids, others IEntityIdentifier
 * values, and others string reference or lot numbers.
 */
namespace CYRETIX.Sequoia.Server.Client.CustomsWarehousingService
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
    using CYRETIX.Sequoia.Common.Domain.Entities.Query;
    using CYRETIX.Sequoia.Common.Domain.Events;

    public interface ICustomsWarehousingServiceClient : IServiceClient
    {
        void MaintainStockRecord(IIntoWarehouseSummary intoWarehouseSummary);

        IStockRecord GetStockHeader(Guid stockHeaderId);

        IList<ISite> GetAllSitesForWarehouseAuthorisation(string warehouseAuthorisationCode);

        ISite GetWarehouseSite(string warehouseAuthorisationCode, string siteShortCode);

        /// <summary>
        /// Returns a concrete List, unlike FindStockRemovals and the other list calls, which return
        /// IList.
        /// </summary>
        List<IWarehouseStockSummary> GetStockRecords(ISequoiaQuery query, int key);

        IStockRecord GetStockRecord(string stockReferenceNumber);

        IStockRecord SaveStockRecord(IStockRecord stockRecordToSave);

        /// <summary>
        /// Deletes a stock record by Guid, whereas DeleteRemoval and DeleteExternalRemovalData take
        /// an IEntityIdentifier.
        /// </summary>
        void DeleteStockRecord(Guid stockRecordId);

        IStockRemoval CreateStockRemoval(IStockRemoval removalToCreate);

        IStockRecordItem GetStockItem(string stockLotNumber);

        IStockRecordItem UpdateStockRecordItem(IStockRecordItem stockItemToUpdate);

        IStockRecordItem GetStockRecordItem(string stockLotNumber);

        /// <summary>
        /// One of two overloads: this one takes no input and the next takes a list of
        /// RemovalMetaData; both return an int.
        /// </summary>
        int GenerateRemovalDeclarations();

        int GenerateRemovalDeclarations(IList<RemovalMetaData> metadata);

        IStockRecordEvent CreateStockAdjustment(IStockRecordEvent stockAdjustment);

        IStockRecordItem GetStockEvent(IEntityIdentifier stockRecordEvenEntityIdentifier);

        IList<IStockRemovalFind> FindStockRemovals(ISequoiaQuery query, int key);

        IStockRemoval ResetRemovalState(Guid stockRemovalId);

        void DeleteRemoval(IEntityIdentifier removalIdentifier);

        IStockRecordItem GetStockRemoval(IEntityIdentifier entityIdentifier);

        void UpdateStockRemoval(IStockRemoval stockRemoval);

        /// <summary>
        /// Removals linked to a declaration come back inside one IStockRecord rather than as a
        /// list; GetRemovalsAssociatedToCdsDeclaration does the same for CDS declarations.
        /// </summary>
        IStockRecord GetRemovalsAssociatedToDeclaration(IEntityIdentifier declarationId);

        void FinaliseRemovalsAssociatedToDeclaration(IEntityIdentifier declarationIdentifier, DateTime finalisationTime);

        void UnlinkRemovalsFromDeclaration(IEntityIdentifier declarationIdentifier);

        IList<IDutyVatLiabilityReportRow> GetDutyVatLiabilityReport(IList<Guid> stockItemIds);

        IList<IAuditReportRow> GetAuditReport(IEntityIdentifier stockRecordIdentifier);

        void CreateDutyPaidStockRecord(IStockRecord stockRecord);

        IStockRecordEvent CreateChangeOwnerEvent(IStockRecordEvent stockRecordEvent, int stockItemNumber);

        void LinkFsdToReportedStockRemovals(IEntityIdentifier fsdIdentifier, IList<IEntityIdentifier> stockRemovalDeclarationIdentifiers);

        IList<IStockRemovalReportItem> GetStockRemovalReportItems(IList<IEntityIdentifier> stockRemovalIdentifiers);

        IList<string> GetExternalRemovalTranslatorNames();

        IList<IStockItemProductCode> GetProductCodes(IEntityIdentifier depositorIdentifier, IEntityIdentifier siteIdentifier);

        /// <summary>
        /// Takes the product code as a plain string, while GetProductCodes returns
        /// IStockItemProductCode objects for the same depositor and site pair.
        /// </summary>
        IList<IStockRecordItem> GetAvailableStockItems(IEntityIdentifier depositorIdentifier, IEntityIdentifier siteIdentifier, string productCode);

        /// <summary>
        /// The file arrives as a Stream with its name passed separately. The result is an
        /// IEntityIdentifier, the type that GetExternalRemovalData and DeleteExternalRemovalData
        /// take.
        /// </summary>
        IEntityIdentifier ImportExternalRemovalData(
            IEntityIdentifier depositorIdentifier,
            IEntityIdentifier siteIdentifier,
            string fileName,
            string translatorName,
            Stream fileStream);

        /// <summary>
        /// Returns a nullable DateTime, so a caller must handle a null result; it takes a file path
        /// rather than an identifier.
        /// </summary>
        DateTime? GetCreationDateOfExternalRemovalData(string filePath);

        void ProcessImportedRemovalRows(IList<IEntityIdentifier> externalRemovalRowId);

        /// <summary>
        /// Acts on one row per call, while ProcessImportedRemovalRows takes a list of row
        /// identifiers.
        /// </summary>
        void ToggleImportedRemovalRowHoldStatus(IEntityIdentifier rowToToggle);

        IList<IStockRemoval> CreateStockRemovals(ICreateRemovals metadata);

        void DeleteExternalRemovalData(IEntityIdentifier externalRemovalDataHeaderIdentifier);

        IExternalRemovalHeader GetExternalRemovalData(IEntityIdentifier externalRemovalDataHeaderIdentifier);

        IExternalRemovalHeader SaveExternalRemovalData(IExternalRemovalHeader externalRemovalHeader);

        string GetNextDeclarationUcrPartForNonChiefStockDeclaration(string declarationUcr);

        IAuthorisation GetWarehouseAuthorisationConfiguration(string authorisationCode);

        /// <summary>
        /// Unlike FinaliseRemovalsAssociatedToDeclaration, the CDS form also takes the movement
        /// reference number.
        /// </summary>
        void FinaliseRemovalsAssociatedToCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier, DateTime finalisationDateTime,
            string movementReferenceNumber);

        void ResetCdsDeclarationRemovals(IEntityIdentifier cdsDeclarationIdentifier);

        IStockRecord GetRemovalsAssociatedToCdsDeclaration(IEntityIdentifier cdsDeclarationIdentifier);
    }
}
