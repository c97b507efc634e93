/*
 * Holds one constant, a backslash-separated link path string used by the inventory failure report.
 */
#region

using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.Common.Domain;

#endregion

namespace CYRETIX.Sequoia.Reporting.Reports.InventoryFailureTextReport
{
    // ReSharper disable once InconsistentNaming
    internal class InventoryFailureReportConstants
    {
        internal const string LinkUri = "\\declaration\\E0";
    }
}
