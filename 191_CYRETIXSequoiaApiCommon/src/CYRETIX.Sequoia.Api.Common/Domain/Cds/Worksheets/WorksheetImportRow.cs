/*
 * Defines a memberless class with just a parameterless constructor and nothing stored.
 */
namespace CYRETIX.Sequoia.Api.Common.Domain.Cds.Worksheets
{
    public class cdsWorksheetImportRow
    {
        public cdsWorksheetImportRow()
        { }
    }
}
