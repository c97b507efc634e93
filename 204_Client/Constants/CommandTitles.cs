/*
 * Display titles, each prefixed with "Data - ", for five data list commands: drivers, AWB other
 * charge codes, air waybill stock, air waybill text and vehicles.
 */
namespace CYRETIX.Sequoia.Client.Transportation.Constants
{
    /// <summary>
    /// Taskbar for the command titles.
    /// </summary>
    public static class CommandTitles
    {
        internal const string DataDrivers = "Data - Drivers";
        internal const string DataOtherChargeCodes = "Data - AWB Other Charge Codes";
        internal const string DataAirWaybillStock = "Data - AirWaybill Stock";
        internal const string DataAirWaybillText = "Data - AirWaybill Text";
        internal const string DataVehicles = "Data - Vehicles";
    }
}
