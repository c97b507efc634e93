/*
 * Collects the worksheet module's string keys: a service endpoint name, presenter addresses, an
 * editor type name and lookup parameter names.
 */
namespace CYRETIX.Sequoia.Client.Worksheet.Constants
{
    internal class ModuleConstants
    {
        internal const string WorksheetServiceClientEndPointName = "endPointWorksheetServiceNetTcp";
        internal const string WorksheetUri = "presenter://worksheetMainPage";
        /// <summary>
        /// Differs from the next address only by the plural Worksheets, so the two are easily
        /// confused.
        /// </summary>
        internal const string LookupWorksheetPresenterName = "presenter://lookupWorksheetList";
        internal const string LookupWorksheetsPresenterName = "presenter://lookupWorksheetsList";
        internal const string EntityTextboxEditorTypeName = "ProductEntityTextBox";
        internal const string IdentityKey = "Identity";
        /// <summary>
        /// Parameter names for the available-worksheet lookup.
        /// </summary>
        internal const string AvailableWorksheetLookupDeclarationTypeParamaterName = "DeclarationType";
        internal const string AvailableWorksheetLookupCustomerParamaterName = "Customer";
        internal const string ChiefWorksheetFinalisation = "chiefWorksheetFinalisation";
        internal const string CreateChiefWorksheet = "createChiefWorksheet";
    }
}
