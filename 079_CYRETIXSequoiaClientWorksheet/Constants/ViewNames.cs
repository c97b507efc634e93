/*
 * View names for the worksheet editor and the create-declaration dialog, each ending in a slash.
 */
namespace CYRETIX.Sequoia.Client.Worksheet.Constants
{
    internal class ViewNames
    {
        internal const string WorksheetEditorView = "view://worksheet/worksheetEditorView/";
        internal const string CreateDeclarationFromWorksheetView = "view://createDeclarationFromWorksheetDialog/";
    }
}
