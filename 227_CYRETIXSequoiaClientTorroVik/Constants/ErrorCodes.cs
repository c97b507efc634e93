/*
 * Maps list-fetch and presenter-setup failures to error code strings; as static fields rather than
 * constants, their values are read at run time and can be reassigned by code in this assembly.
 */
using System;

namespace CYRETIX.Sequoia.Client.TorroVik.Constants
{
    internal static class ErrorCodes
    {
        internal static String StandingDataEntityListFetchDataError = "5125113";
        internal static String AgentListFetchDataError = "5198765";
        internal static String LookupPortOfShipmentPresenterSetupError = "5198766";
        internal static String TextMessageListFetchDataError = "5198775";
        internal static String ConsolidationListFetchDataError = "30100";
        internal static String RoadImportShipmentListFetchDataError = "30101";
        internal static String OceanImportShipmentListFetchDataError = "30102";
    }
}
