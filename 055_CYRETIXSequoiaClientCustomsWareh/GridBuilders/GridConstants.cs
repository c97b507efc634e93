/*
 * Shared string constants naming unbound grid columns, so the code that builds a grid and the code
 * that reads it refer to each column by the same name.
 */
namespace CYRETIX.Sequoia.Client.CustomsWarehousing.GridBuilders
{
    internal static class GridConstants
    {
        /// <summary>
        /// Declared internal, while the other two are public, though the enclosing class is
        /// internal either way.
        /// </summary>
        internal const string FindWarehouseStockUnboundDutyStatusColumnName = "FindWarehouseStockUnboundDutyStatusColumnName";
        public const string UnboundExternalRemovalDataStateColumn = "UnboundExternalRemovalDataState";
        public const string UnboundExternalRemovalDataOnHoldColumn = "UnboundExternalRemovalDataOnHold";
    }
}
