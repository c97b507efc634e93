/*
 * Data access for CDS worksheets: headers, their rows, transitional declaration rows and column
 * definitions. A header is created, looked up by reference to get its Guid, then rows are added or
 * changed against that Guid. The header can be finalised or unfinalised in two ways, through the
 * toggle by reference or through the explicit pair of methods by id.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProvider.Contracts.Enums;

namespace CYRETIX.Sequoia.DataProvider.Contracts
{
    public interface ICdsWorksheetDataProvider
    {
        void CreateWorksheet(ICdsWorksheetHeaderData worksheetHeaderData);
        /// <summary>
        /// Nullable result, so a reference with no matching header can give null rather than an id.
        /// </summary>
        Guid? GetWorksheetHeaderId(string worksheetReference);
        /// <summary>
        /// Works from the reference alone and returns a bool to the caller.
        /// </summary>
        bool ToggleWorksheetFinalised(string worksheetReference);
        void DeleteCdsWorksheet(Guid worksheetHeaderId, string updatedWorksheetReference);
        void UpdateExistingRow(ICdsWorksheetRowData worksheetHeaderData);
        void AddNewRow(ICdsWorksheetRowData worksheetRowData, Guid worksheetHeaderId);
        void DeleteRow(Guid worksheeRowId);
        ICdsWorksheetHeaderData GetCdsWorksheetHeader(Guid worksheetHeaderId);
        /// <summary>
        /// Takes the worksheet type as a string, while GetWorksheetColumnData takes the
        /// WorksheetType enum.
        /// </summary>
        IList<ICdsWorksheetSummaryData> GetWorksheetsToImport(string worksheetType, Guid? customerId);
        void UpdateWorksheetHeader(ICdsWorksheetHeaderData worksheetHeaderData);
        void SaveTransitionalData(IList<IWorksheetTransitionalRowData> organisedDeclarationData);
        IList<ITransitionalRowDeclarationData> GetTransitionalData(Guid declarationId);
        void DeleteTransitionalRows(IList<Guid> rowsToDelete);
        IList<IWorksheetColumnData> GetWorksheetColumnData(WorksheetType typeOfWorksheetToImport);
        void UpdateWorksheetCustomerAccount(Guid cdsWorksheetHeaderId, Guid newWorksheetCustomerAccountId);
        void FinaliseWorksheetHeader(Guid worksheetHeaderId);
        void UnfinaliseWorksheetHeader(Guid worksheetHeaderId);
        /// <summary>
        /// Maps transitional row ids back to the header ids they belong to.
        /// </summary>
        IList<Guid> GetWorksheetHeaderIdsRelatedToTransitionalRows(IList<Guid> transitionalRowIds);
        IList<IWorksheetReportTransitionalRowDeclarationData> GetTransitionalDataForWorksheetReport(Guid worksheetHeaderId);
    }
}
