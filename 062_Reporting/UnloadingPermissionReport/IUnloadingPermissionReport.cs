/*
 * Lists two unloading permission report kinds; UnloadingPermissionReport comes first, so it is the
 * default value.
 */
namespace CYRETIX.Sequoia.Reporting.Reports.UnloadingPermissionReport
{
    public enum UnloadingPermissionReportType { UnloadingPermissionReport, UnloadingPermissionItemReport }
}
