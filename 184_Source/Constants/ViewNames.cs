namespace CYRETIX.Sequoia.Client.CdsWorksheet.Constants
{
    internal class ViewNames
    {
        internal const string CdsWorksheetEditorView = "view://worksheet/cdsWorksheetEditorView/";
        internal const string CreateDeclarationFromWorksheetView = "view://createDeclarationFromWorksheetDialog/";
        internal const string WorksheetTransitionalDataView = "view://worksheetTransitionalDataDialog/";
    }
}
