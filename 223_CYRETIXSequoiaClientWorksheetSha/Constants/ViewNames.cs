/*
 * View address strings, visible only inside this assembly, for the worksheet editor and for the
 * dialogs that import into, create, or create a declaration from a worksheet.
 */
namespace CYRETIX.Sequoia.Client.WorksheetShared.Constants
{
    internal class ViewNames
    {
        internal const string WorksheetEditorView = "view://worksheet/worksheetEditorView/";
        internal const string ImportIntoWorksheetEditorView = "view://worksheetCreationDialog/";
        internal const string CreateWorksheetEditorView = "view://createWorksheetDialog/";
        internal const string CreateDeclarationFromWorksheetView = "view://createDeclarationFromWorksheetDialog/";
    }
}
