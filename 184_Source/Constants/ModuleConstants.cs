namespace CYRETIX.Sequoia.Client.CdsWorksheet.Constants
{
    public class ModuleConstants
    {
        public const string WorksheetServiceClientEndPointName = "endPointCdsWorksheetServiceNetTcp";

        public const string CdsWorksheetFinalisation = "cdsWorksheetFinalisation";
        public const string CreateCdsWorksheet = "createCdsWorksheet";
        public const string CdsWorksheetTransitionalDataController = "cdsWorksheetTransitionalDataController";
        public const string CreateCdsWorksheetReport = "action://worksheets/report/create";

        /// <summary>
        /// These two names are the parameter keys a lookup of available worksheets uses for
        /// declaration type and customer.
        /// </summary>
        internal const string AvailableWorksheetLookupDeclarationTypeParamaterName = "CdsWorksheetType";
        internal const string AvailableWorksheetLookupCustomerParamaterName = "Customer";

        internal const string CdsWorksheetExpandableListFactoryUri = "listFactory://cdsWorksheet";
    }
}
