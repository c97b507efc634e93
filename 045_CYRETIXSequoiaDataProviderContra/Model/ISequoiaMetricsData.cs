/*
 * Carries one organisation's activity counts over the CountFrom to CountTo window. The counts are
 * grouped by region into declarations, records, jobs, shipments, consolidations, Ncts, costing
 * documents and trade transport modes. Every counter is a plain int with no logic attached,
 * topping out at 2,147,483,647. Totals and any relation between counters are left to whoever fills
 * the object.
 */
#region


#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Interface for the Sequoia Metrics (aka business) data class.
    /// </summary>
    public interface ISequoiaMetricsData
    {
        #region Declaration Counts

        /// <summary>
        /// Identifies whose counts these are as a free string rather than a Guid key.
        /// </summary>
        string Organisation { get; set; }

        /// <summary>
        /// CountFrom and CountTo bound the window; the contract neither states whether either end
        /// is inclusive nor requires CountFrom to precede CountTo.
        /// </summary>
        System.DateTime CountFrom { get; set; }

        System.DateTime CountTo { get; set; }

        /// <summary>
        /// Imports are split by inventory linkage here and by Air and Ocean just below. Road and
        /// other modes sit in the Trade Transport region, so these are separate axes rather than
        /// one partition.
        /// </summary>
        int InventoryLinkedImportDeclarations { get; set; }

        int NonInventoryLinkedImportDeclarations { get; set; }

        int AirImportDeclarations { get; set; }

        int OceanImportDeclarations { get; set; }

        int AirExportDeclarations { get; set; }

        int OceanExportDeclarations { get; set; }

        int CcsukDeclarations { get; set; }

        int CnsDeclarations { get; set; }

        int McpDeclarations { get; set; }

        int DrabenixDeclarations { get; set; }

        int EmailDeclarations { get; set; }

        int FinalSuppDecs { get; set; }

        int InterAirportRemovals { get; set; }

        int InterShedRemovals { get; set; }

        int TranshipmentRemovals { get; set; }
        int OfflineImportDeclarations { get; set; }

        int OfflineExportDeclarations { get; set; }

        #endregion

        #region Record Counts

        int DepRecords { get; set; }

        int QuanebexRecords { get; set; }

        int CustomsWarehousingRecords { get; set; }

        int Worksheets { get; set; }

        #endregion

        #region Job Counts

        /// <summary>
        /// Job counters cover Road, Air and Ocean in both directions, six in all.
        /// </summary>
        int RoadExportJobs { get; set; }

        int RoadImportJobs { get; set; }

        int AirExportJobs { get; set; }

        int AirImportJobs { get; set; }

        int OceanExportJobs { get; set; }

        int OceanImportJobs { get; set; }

        #endregion

        #region Shipment Counts

        int RoadExportShipments { get; set; }

        int RoadImportShipments { get; set; }

        int OceanImportShipments { get; set; }

        int OceanExportShipments { get; set; }

        int AirExportShipments { get; set; }

        #endregion

        #region Consol Counts

        /// <summary>
        /// Four consolidation counters: Road import, plus Road, Air and Ocean export.
        /// </summary>
        int RoadImportConsolidations { get; set; }

        int RoadExportConsolidations { get; set; }

        int AirExportConsolidations { get; set; }

        int OceanExportConsolidations { get; set; }

        #endregion

        #region Ncts Counts

        int NctsDeclarations { get; set; }

        int NctsArrivals { get; set; }

        #endregion

        #region Costing/Document Counts

        int JobCostingRecords { get; set; }

        int SalesInvoices { get; set; }

        int PurchaseInvoices { get; set; }

        int AirWaybills { get; set; }

        int BarcodeLabels { get; set; }

        int CollectionNotes { get; set; }

        int DeliveryNotes { get; set; }

        int ConsignmentSecurityDeclarations { get; set; }

        int OceanDocuments { get; set; }

        #endregion

        #region Trade Transport Counts

        /// <summary>
        /// These Road and OtherTransportMode counters pair with the Air and Ocean declaration
        /// counters in the first region.
        /// </summary>
        int RoadImportDeclarations { get; set; }

        int OtherTransportModeImportDeclarations { get; set; }

        int RoadExportDeclarations { get; set; }

        int OtherTransportModeExportDeclarations { get; set; }

        #endregion
    }
}
