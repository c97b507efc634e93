/*
 * Declares a mapper that combines one worksheet row, its transitional declaration data, the header
 * of its worksheet, a declaration and the latest tax notification into one report row.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Server.Client.CdsWorksheetService;

namespace CYRETIX.Sequoia.CdsWorksheetService.WorksheetReport
{
    public interface ICdsWorksheetReportRowMapper
    {
        /// <summary>
        /// All five inputs describe the same row, so callers gather them before calling.
        /// </summary>
        CdsWorksheetReportRow GetCdsDeclarationReportRow(
            ICdsWorksheetRowData worksheetRowData,
            ITransitionalRowDeclarationData transitionalRowDeclarationData,
            ICdsWorksheetHeaderData associatedWorksheetHeaderData,
            ICdsDeclaration cdsDeclaration,
            ICdsMessageNotification latestTaxNotification);
    }
}
