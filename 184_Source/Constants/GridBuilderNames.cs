namespace CYRETIX.Sequoia.Client.CdsWorksheet.Constants
{
    public class GridBuilderNames
    {
        /// <summary>
        /// The import and export editor grids get distinct names, so one value cannot stand for
        /// both.
        /// </summary>
        public const string WorksheetEditorGridBuilderName = "grid://cdsWorksheetEditorGridBuilderName";
        public const string ExportWorksheetEditorGridBuilderName = "grid://cdsExportWorksheetEditorGridBuilderName";     
   
        public const string AvailableWorksheetsGridBuilderName = "grid://availableWorksheets";
        public const string AvailableWorksheetsForItemGridBuilderName = "grid://availableWorksheetsForItemGridBuilderName"; 
        /// <summary>
        /// Unlike its neighbours this is an internal static field, not a const, so it is read at
        /// run time and is visible only inside this assembly.
        /// </summary>
        internal static string WorksheetReportGridBuilderName = "grid://cdsWorksheetReportGrid";
        public const string PreviousDocumentGridBuilder = "grid://cdsWorksheetPreviousDocumentGrid";
        public const string TaxlineGridBuilder = "grid://cdsWorksheetTaxlinesGrid";
        public const string PackagesGridBuilder = "grid://cdsWorksheetPackagesGrid";
        public const string DocumentCertificateAuthorisationReferenceGridBuilder = "grid://cdsWorksheetDocumentCertificateAuthorisationReferenceGrid";
        public const string AdditionsAndDeductionsGridBuilder = "grid://cdsWorksheetAdditionsAndDeductionsGrid";
        public const string AdditionalInformationGridBuilder = "grid://cdsWorksheetAdditionalInformationGrid";
        /// <summary>
        /// The value says CustomerDefinedInformation while the constant says CustomerDefinedValues,
        /// so refer to the constant rather than retyping the string.
        /// </summary>
        public const string CustomerDefinedValuesGridBuilder = "grid://cdsWorksheetCustomerDefinedInformationGrid";
        public const string CommodityAdditionalCodeGridBuilder = "grid://cdsWorksheetCommodityAdditionalCodeGrid";
        public const string ProcedureCodeGridBuilder = "grid://cdsWorksheetProcedureCodeGrid";
        /// <summary>
        /// From here to WorksheetRowDeclarationItemExportGridBuilderName the part after the scheme
        /// starts with a capital letter.
        /// </summary>
        public const string AccountLookupGridBuilderName = "grid://AccountLookupGridBuilder";
        public const string WorksheetHeaderDeclarationImportGridBuilderName = "grid://WorksheetHeaderDeclarationImportGridBuilder";
        public const string WorksheetRowDeclarationImportGridBuilderName = "grid://WorksheetRowDeclarationImportGridBuilder";
        public const string WorksheetRowDeclarationExportGridBuilderName = "grid://WorksheetRowDeclarationExportGridBuilder";
        public const string WorksheetRowStockItemGridBuilderName = "grid://WorksheetRowStockItemGridBuilder";
        public const string WorksheetRowDeclarationItemImportGridBuilderName = "grid://WorksheetRowDeclarationItemImportGridBuilder";
        public const string WorksheetRowDeclarationItemExportGridBuilderName = "grid://WorksheetRowDeclarationItemExportGridBuilder";
        /// <summary>
        /// Transitional data has its own import and export pair, like the editor grids.
        /// </summary>
        public const string TransitionalRowGridBuilderName = "grid://transitionalDataGridBuilder";
        public const string ExportTransitionalRowGridBuilderName = "grid://exportTransitionalDataGridBuilder";
        public const string FiscalReferenceGridBuilder = "grid://cdsWorksheetFiscalReferenceGrid";
        public const string SupplyChainActorGridBuilder = "grid://cdsWorksheetSupplyChainActorGrid";
        public const string ContainerGridBuilder = "grid://cdsWorksheetContainerGrid";
    }
}
