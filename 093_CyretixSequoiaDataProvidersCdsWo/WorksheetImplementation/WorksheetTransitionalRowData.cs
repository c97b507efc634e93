/*
 * Holds one transitional row that links a worksheet row ID to a declaration item ID, with item
 * gross and net mass, quantity, unit price, total value and statistical value, and who created it
 * and when. The figures are nullable decimals, while the IDs and creation fields are non-nullable.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class WorksheetTransitionalRowData : IWorksheetTransitionalRowData
    {
        public Guid WorksheetRowId { get; set; }

        public Guid TransitionalRowId { get; set; }

        public Guid CdsDeclarationItemId { get; set; }

        public decimal? ItemGrossMass { get; set; }

        public decimal? ItemNetMass { get; set; }

        public decimal? Quantity { get; set; }

        public decimal? UnitPrice { get; set; }

        public decimal? TotalValue { get; set; }

        public decimal? ItemStatisticalValue { get; set; }

        public Guid CreatedBy { get; set; }

        public DateTime CreatedOn { get; set; }
    }
}
