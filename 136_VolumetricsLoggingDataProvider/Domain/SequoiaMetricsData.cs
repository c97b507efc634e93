/*
 * Holds one organisation's activity counts for a time window as plain settable properties, exposed
 * to other code through the ISequoiaMetricsData contract. Each property has the same name and type
 * as one in SequoiaMetricsPoco, so a loaded row can be carried over field by field. The type does
 * no validation or calculation of its own: until assigned, every count is zero, both dates hold
 * the DateTime default and Organisation is null.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.VolumetricsLoggingDataProvider.Domain
{
    /// <summary>
    /// Internal, so code outside this assembly reaches these values only through
    /// ISequoiaMetricsData; adding or renaming a property here should be matched in
    /// SequoiaMetricsPoco to keep the two shapes aligned name for name.
    /// </summary>
    internal class SequoiaMetricsData : ISequoiaMetricsData
    {
        public string Organisation { get; set; }
        /// <summary>
        /// CountFrom and CountTo bound the period the counts cover; nothing here checks that
        /// CountFrom is not later than CountTo.
        /// </summary>
        public DateTime CountFrom { get; set; }
        public DateTime CountTo { get; set; }
        /// <summary>
        /// Each int property is a count for one record kind; the setters accept any int, including
        /// negatives, and int tops out at 2,147,483,647.
        /// </summary>
        public int InventoryLinkedImportDeclarations { get; set; }
        public int NonInventoryLinkedImportDeclarations { get; set; }
        public int AirImportDeclarations { get; set; }
        public int OceanImportDeclarations { get; set; }
        public int AirExportDeclarations { get; set; }
        public int OceanExportDeclarations { get; set; }
        public int CcsukDeclarations { get; set; }
        public int CnsDeclarations { get; set; }
        public int McpDeclarations { get; set; }
        public int DrabenixDeclarations { get; set; }
        public int EmailDeclarations { get; set; }
        public int FinalSuppDecs { get; set; }
        public int InterAirportRemovals { get; set; }
        public int InterShedRemovals { get; set; }
        public int TranshipmentRemovals { get; set; }
        public int OfflineImportDeclarations { get; set; }
        public int OfflineExportDeclarations { get; set; }
        public int DepRecords { get; set; }
        public int QuanebexRecords { get; set; }
        public int CustomsWarehousingRecords { get; set; }
        public int Worksheets { get; set; }
        public int RoadExportJobs { get; set; }
        public int RoadImportJobs { get; set; }
        public int AirExportJobs { get; set; }
        public int AirImportJobs { get; set; }
        public int OceanExportJobs { get; set; }
        public int OceanImportJobs { get; set; }
        public int RoadExportShipments { get; set; }
        public int RoadImportShipments { get; set; }
        public int OceanImportShipments { get; set; }
        public int OceanExportShipments { get; set; }
        public int AirExportShipments { get; set; }
        public int RoadImportConsolidations { get; set; }
        public int RoadExportConsolidations { get; set; }
        public int AirExportConsolidations { get; set; }
        public int OceanExportConsolidations { get; set; }
        public int NctsDeclarations { get; set; }
        public int NctsArrivals { get; set; }
        public int JobCostingRecords { get; set; }
        public int SalesInvoices { get; set; }
        public int PurchaseInvoices { get; set; }
        public int AirWaybills { get; set; }
        public int BarcodeLabels { get; set; }
        public int CollectionNotes { get; set; }
        public int DeliveryNotes { get; set; }
        public int ConsignmentSecurityDeclarations { get; set; }
        public int OceanDocuments { get; set; }
        public int RoadImportDeclarations { get; set; }
        public int OtherTransportModeImportDeclarations { get; set; }
        public int RoadExportDeclarations { get; set; }
        public int OtherTransportModeExportDeclarations { get; set; }

    }
}
