/*
 * Holds the names of unbound grid columns, so builders and handlers use the same text. Each value
 * equals its own constant name, and the class is internal to the assembly.
 */
namespace CYRETIX.Sequoia.Client.Erts.GridBuilders
{
    static class GridConstants
    {
        /// <summary>
        /// Changing a value changes the column key, so any lookup by that name must use the
        /// constant.
        /// </summary>
        internal const string UnboundDeliverableColumn = "UnboundDeliverableColumn";
        internal const string UnboundFlightInfoColumn = "UnboundFlightInfoColumn";
        internal const string UnboundCustomsStatusTextColumn = "UnboundCustomsStatusTextColumn";
        internal const string UnboundShedColumn = "UnboundShedColumn";
        internal const string UnboundFullMasterAirwaybillColumn = "UnboundFullMasterAirwaybillColumn";
    }
}
