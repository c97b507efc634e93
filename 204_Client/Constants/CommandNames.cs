namespace CYRETIX.Sequoia.Client.Transportation.Constants
{
    /// <summary>
    /// Taskbar for the data command names.
    /// </summary>
    public static class CommandNames
    {
        /// <summary>
        /// These keys are internal, so only this assembly can reach them, even though the class is
        /// public.
        /// </summary>
        internal const string ShowDriversList = "command://showDriversList";
        internal const string ShowOtherChargeCodeList = "command://showOtherChargeCodeListList";
        internal const string ShowAirwayBillStockList = "command://showAirwayBillStockList";
        internal const string ShowAirwayBillTextList = "command://showAirwayBillTextList";
        internal const string ShowVehicleRegistrationList = "command://showVehicleRegistrationList";
    }
}
