/*
 * Pairs a worksheet row with its transitional row, together with a worksheet reference and a
 * declaration item number for that pairing.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class TransitionalRowDeclarationData : ITransitionalRowDeclarationData
    {
        public string WorksheetReference { get; set; }

        public int DeclarationItemNumber { get; set; }

        public ICdsWorksheetRowData WorksheetRow { get; set; }

        public IWorksheetTransitionalRowData TransitionalRow { get; set; }
    }
}
