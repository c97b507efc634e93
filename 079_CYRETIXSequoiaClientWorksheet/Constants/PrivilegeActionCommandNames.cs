using CYRETIX.Sequoia.Client.Infrastructure.DevForce.Constants;

namespace CYRETIX.Sequoia.Client.Worksheet.Constants
{
    internal class PrivilegeActionCommandNames : Infrastructure.DevForce.Constants.PrivilegeActionCommandNames
    {
        internal const string ImportWorksheetDialog = "command://importWorksheetDialog";
        internal const string CreateWorksheetDialog = "command://createWorksheetDialog";
        internal const string CreateWorksheetActionUri = "action://worksheets/create";
        internal const string AmendWorksheetUri = "action://worksheets/amend";
        /// <summary>
        /// This is the same string as WorksheetImportAuthorisationProvider.ActionKey, so both name
        /// one action key. Changing one without the other would make them refer to different
        /// actions.
        /// </summary>
        internal const string ImportWorksheetFromExternalSource = "action://worksheets/import";
        internal const string DeleteWorksheet = "action://worksheets/delete";
        internal const string FinaliseWorksheet = "action://worksheets/finalise";
        internal const string CreateDeclarationFromWorksheet = "action://worksheets/declaration/create";
        internal const string ViewWorksheet = "action://worksheets/view";
        internal const string CreateWorksheetReport = "action://worksheets/report/create";
    }
}
