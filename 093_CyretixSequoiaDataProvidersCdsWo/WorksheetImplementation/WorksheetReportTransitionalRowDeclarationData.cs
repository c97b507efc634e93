/*
 * Carries the same worksheet row and transitional row pairing, worksheet reference and declaration
 * item number as TransitionalRowDeclarationData, plus an optional nullable CdsDeclarationId.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class WorksheetReportTransitionalRowDeclarationData : IWorksheetReportTransitionalRowDeclarationData
    {
        public string WorksheetReference { get; set; }

        public int DeclarationItemNumber { get; set; }

        public ICdsWorksheetRowData WorksheetRow { get; set; }

        public IWorksheetTransitionalRowData TransitionalRow { get; set; }

        public Guid? CdsDeclarationId { get; set; }
    }
}
