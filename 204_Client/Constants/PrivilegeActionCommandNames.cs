/*
 * Internal string identifiers for privilege actions, grouped by the entity they act on: drivers,
 * air waybill stock, other charge codes, air waybill text and vehicle registrations. Drivers and
 * other charge codes each get the full new, open, save, delete and list set. Being constants,
 * their values are compiled into each use site in this assembly.
 */
namespace CYRETIX.Sequoia.Client.Transportation.Constants
{
    /// <summary>
    /// Class is used for privilege action commands undo, copy and paste functionality
    /// </summary>
    public static class PrivilegeActionCommandNames
    {
        internal const string NewDriverDetails = "command://newDriverDetails";
        internal const string OpenDriverDetails = "command://openDriverDetails";
        internal const string SaveDriverDetails = "command://saveDriverDetails";
        internal const string DeleteDriverDetails = "command://deleteDriverDetails";
        internal const string ShowDriverDetailsList = "command://showDriverDetailsList";

        /// <summary>
        /// Stock entries have only add, delete and list actions, with no open or save.
        /// </summary>
        internal const string AddAirWaybillStock = "command://addAirWaybillStock";
        internal const string DeleteAirWaybillStock = "command://deleteAirWaybillStock";
        internal const string ShowAirWaybillStockList = "command://showAirWaybillStockList";

        internal const string NewOtherChargeCode = "command://newOtherChargeCode";
        internal const string OpenOtherChargeCode = "command://openOtherChargeCode";
        internal const string SaveOtherChargeCode = "command://saveOtherChargeCode";
        internal const string DeleteOtherChargeCode = "command://deleteOtherChargeCode";
        internal const string ShowOtherChargeCodeList = "command://showOtherChargeCodeList";

        internal const string CreateAirwayBill = "action://export/createAirWaybill";
        internal const string CreateCsd = "action://export/createCsd";
        internal const string NewAirWaybillText = "command://newAirWaybillText";
        internal const string OpenAirWaybillText = "command://openAirWaybillText";
        internal const string SaveAirWaybillText = "command://saveAirWaybillText";
        internal const string DeleteAirWaybillText = "command://deleteAirWaybillText";
        internal const string ShowAirWaybillTextList = "command://showAirWaybillTextList";

        /// <summary>
        /// Vehicle registrations have add, delete, open and list actions but no save; the list name
        /// is the same string as CommandNames.ShowVehicleRegistrationList.
        /// </summary>
        internal const string AddVehicleRegistration = "command://addVehicleRegistration";
        internal const string DeleteVehicleRegistration = "command://deleteVehicleRegistration";
        internal const string OpenVehicleRegistration = "command://openVehicleRegistration";
        internal const string ShowVehicleRegistrationList = "command://showVehicleRegistrationList";

    }
}
