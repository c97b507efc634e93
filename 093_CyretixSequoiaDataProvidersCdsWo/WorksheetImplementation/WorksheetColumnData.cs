/*
 * Caption and key-URI pair for one worksheet column, as built by GetDefaultColumnHeadingsImpl from
 * default heading records.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class WorksheetColumnData : IWorksheetColumnData
    {
        public string ColumnCaption { get; set; }

        public string ColumnKeyUri { get; set; }
    }
}
