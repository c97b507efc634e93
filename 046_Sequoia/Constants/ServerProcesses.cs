namespace CYRETIX.Sequoia.Client.Core.Constants
{
    internal static class ServerProcesses
    {
        internal const string SaveJobWorkflowProcessUri = "process://process.save.job";
        internal const string AfterShipmentLinkRemovedProcessUri = "process://process.aftershipmentlinkremoved.job";
        internal const string AfterShipmentModifiedProcessUri = "process://process.modified.shipment";
        internal const string AfterShipmentLinksModifiedProcessUri = "process://process.afterlinksremoved.shipment";
        internal const string ArriveInDepProcessUri = "process://ukcinv.eal.ccsuk";
        internal const string WithdrawGoodsFromDepProcessUri = "process://ukcinv.edl.ccsuk";
        /// <summary>
        /// There are separate URIs for printing ADS from a consolidation and from a shipment, so a
        /// caller picks the one that matches its source.
        /// </summary>
        internal const string ManualPrintAdsFromConsolidationProcessUri = "process://print.consolidationadsreport.report";
        internal const string ManualPrintAdsFromShipmentProcessUri = "process://print.shipmentadsreport.report";
        internal const string AfterConsolidationModifiedProcessUri = "process://process.modified.consolidation";
    }
}
