namespace CYRETIX.Sequoia.Client.Worksheet.Constants
{
    internal class GridBuilderNames
    {
        /// <summary>
        /// These are static fields, not const. Their values are therefore read at run time rather
        /// than copied into callers at compile time.
        /// </summary>
        internal static string ExportRowGridBuilderName = "grid://exportRowList";
        internal static string ImportRowGridBuilderName = "grid://importRowList";
        internal static string ExportTransitionalDataRowGridBuilderName = "grid://exportTransitionalDataRowList";
        internal static string ImportTransitionalDataRowGridBuilderName = "grid://importTransitionalDataRowList";
        internal static string ExportItemTransitionalDataRowGridBuilderName = "grid://exportItemTransitionalDataRowList";
        internal static string ImportItemTransitionalDataRowGridBuilderName = "grid://importItemTransitionalDataRowList";
        internal static string ExportTransitionalDataItemGridBuilderName = "grid://exportTransitionalDataItemList";
        internal static string ImportTransitionalDataItemGridBuilderName = "grid://importTransitionalDataItemList";
        internal static string WorksheetReportGridBuilderName = "grid://worksheet/report";
        internal static string CreateDeclarationFromWorksheetHeaderGridBuilderName = "grid://worksheet/createDeclarationFromWorksheetHeader";
        /// <summary>
        /// These two keys differ by a single letter (availableWorksheetList versus
        /// availableWorksheetsList), so they name separate builders.
        /// </summary>
        internal static string AvailableWorksheetGridBuilderName = "grid://availableWorksheetList";
        internal static string AvailableWorksheetsGridBuilderName = "grid://availableWorksheetsList";
    }
}
