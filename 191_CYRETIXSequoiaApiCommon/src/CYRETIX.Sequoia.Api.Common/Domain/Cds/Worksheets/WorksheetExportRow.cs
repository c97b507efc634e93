/*
 * Defines an empty class; creating one needs no arguments or setup.
 */
namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Worksheets
{
    public class cdsWorksheetExportRow
    {
        public cdsWorksheetExportRow()
        { }
    }
}
