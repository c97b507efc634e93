namespace CYRETIX.Sequoia.Client.Interface.Constants
{
    public class JobTaskViewNames
    {
        /// <summary>
        /// Being const, these values are copied into referencing assemblies at compile time, so
        /// changing one needs those assemblies rebuilt.
        /// </summary>
        public const string JobTaskImportDeclarationSummaryViewName = "view://declarationSummaryView/";
        public const string JobTaskOliDeclarationSummaryViewName = "view://oliDeclarationSummaryView/";
        public const string JobTaskRemovalSummaryViewName = "view://removalSummaryView/";
        public const string JobTaskImportCdsDeclarationSummaryViewName = "view://cdsDeclarationSummaryView/";
        public const string JobTaskExportCdsDeclarationSummaryViewName = "view://cdsExportDeclarationSummaryView/";
        public const string JobTaskSafetyAndSecurityDeclarationSummaryViewName = "view://safetyAndSecurityDeclarationSummaryView/";
        public const string JobTaskExportIcsDeclarationSummaryViewName = "view://icsExportDeclarationSummaryView/";
    }
}
