/*
 * Settable holder for one additional procedure code of a worksheet row, with its Order position.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class CdsProcedureCodeData : ICdsProcedureCodeData
    {
        public string Code { get; set; }

        public int Order { get; set; }
    }
}
