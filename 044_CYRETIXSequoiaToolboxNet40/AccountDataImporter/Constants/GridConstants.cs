/*
 * Holds the name string used as the key of the grid's unbound row status column.
 */
namespace CYRETIX.Sequoia.Toolbox.DataImportingAddin.AccountDataImporter.Constants
{
    public class GridConstants
    {
        public const string UnboundWorksheetRowStatusColumn = "UnboundWorkaccountImporterStatusColumn";
    }
}
