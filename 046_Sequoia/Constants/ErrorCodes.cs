/*
 * Error code strings reported when a fetch, an open or a presenter initialisation fails. They are
 * mutable static fields rather than constants, so any code in the assembly can reassign them, and
 * callers read the current value at run time.
 */
namespace CYRETIX.Sequoia.Client.Core.Constants
{
    internal static class ErrorCodes
    {
        internal static string StandingDataEntityListFetchDataError = "5125113";

        internal static string MultipleAddressesLookupPresenterInitializeError = "8000000";
        internal static string MultipleAddressesLookupPresenterFetchDataError = "8500000";

        internal static string OpenConsolidationErrorCode = "30104";
        internal static string ConsolidationDocumentsFetchFailError = "30107";
        internal static string ShipmentDocumentsFetchFailError = "30108";
        internal static string OpenShipmentErrorCode = "30103";
        internal static string ShipmentListFetchDataError = "30100";
        internal static string LoggedInUsersFetchDataError = "30200";
    }
}
