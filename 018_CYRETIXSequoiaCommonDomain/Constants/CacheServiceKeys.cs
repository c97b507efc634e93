/*
 * Composite format templates for cache keys: string.Format fills {0}, so
 * CdsDeclarationStateCacheKey with the value 42 gives CdsDeclarationState_42, one entry for each
 * value.
 */
namespace CYRETIX.Sequoia.Common.Domain.Constants
{
    public static class CacheServiceKeys
    {
        public const string CdsDeclarationStateCacheKey = "CdsDeclarationState_{0}";

        public const string TadReportDataCacheKey = "NCTS5_TAD_Report_Data_{0}";

        public const string UnloadingPermissionsReportDataCacheKey = "NCTS5_Unloading_Permission_Report_Data_{0}";

        public const string SafetyAndSecurityDeclarationReportDataCacheKey = "Safety_And_Security_Declaration_Report_Data_{0}";
    }
}
