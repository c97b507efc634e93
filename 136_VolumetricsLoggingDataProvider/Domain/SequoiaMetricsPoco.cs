/*
 * Describes one row of volumetrics counts for PetaPoco, tying each property to a result column
 * through the exact name in its Column attribute. The attributes are needed because the column
 * names contain spaces, and in one case a hyphen, so they cannot match the property names
 * directly. Its properties mirror SequoiaMetricsData name for name, so a row held here can be
 * copied field by field into the internal type that the rest of the program reads through
 * ISequoiaMetricsData.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.VolumetricsLoggingDataProvider.Domain
{
    /// <summary>
    /// Public, unlike SequoiaMetricsData, with an implicit parameterless constructor and public
    /// setters, which PetaPoco relies on to create instances and fill them from a row.
    /// </summary>
    public class SequoiaMetricsPoco
    {
        /// <summary>
        /// The attribute text, not the property name, is what must match the result column:
        /// renaming a property leaves the mapping intact, but changing this string breaks it for
        /// that value.
        /// </summary>
        [Column("Organisation")]
        public string Organisation { get; set; }
        /// <summary>
        /// Count From and Count To arrive as DateTime, so their source columns must hold values
        /// convertible to DateTime.
        /// </summary>
        [Column("Count From")]
        public DateTime CountFrom { get; set; }
        [Column("Count To")]
        public DateTime CountTo { get; set; }
        [Column("Inventory Linked Import Declarations")]
        public int InventoryLinkedImportDeclarations { get; set; }
        /// <summary>
        /// Unlike its neighbours this name has a hyphen and a lower-case "linked"; keep it exactly
        /// as written rather than bringing it into line with the other names.
        /// </summary>
        [Column("Non-Inventory linked Import Declarations")]
        public int NonInventoryLinkedImportDeclarations { get; set; }
        [Column("Air Import Declarations")]
        public int AirImportDeclarations { get; set; }
        [Column("Ocean Import Declarations")]
        public int OceanImportDeclarations { get; set; }
        [Column("Air Export Declarations")]
        public int AirExportDeclarations { get; set; }
        [Column("Ocean Export Declarations")]
        public int OceanExportDeclarations { get; set; }
        [Column("CCSUK Declarations")]
        public int CcsukDeclarations { get; set; }
        [Column("CNS Declarations")]
        public int CnsDeclarations { get; set; }
        [Column("MCP Declarations")]
        public int McpDeclarations { get; set; }
        [Column("Drabenix Declarations")]
        public int DrabenixDeclarations { get; set; }
        [Column("Email Declarations")]
        public int EmailDeclarations { get; set; }
        [Column("Final Supp Decs")]
        public int FinalSuppDecs { get; set; }
        [Column("Inter Airport Removals")]
        public int InterAirportRemovals { get; set; }
        [Column("Inter Shed Removals")]
        public int InterShedRemovals { get; set; }
        [Column("Transhipment Removals")]
        public int TranshipmentRemovals { get; set; }
        [Column("Offline Import Declarations")]
        public int OfflineImportDeclarations { get; set; }
        [Column("Offline Export Declarations")]
        public int OfflineExportDeclarations { get; set; }
        /// <summary>
        /// DEP and QUANEBEX are upper case in the column names while the properties use Pascal
        /// case; the attribute bridges that difference.
        /// </summary>
        [Column("DEP Records")]
        public int DepRecords { get; set; }
        [Column("QUANEBEX Records")]
        public int QuanebexRecords { get; set; }
        [Column("Customs Warehousing Records")]
        public int CustomsWarehousingRecords { get; set; }
        [Column("Worksheets")]
        public int Worksheets { get; set; }
        [Column("Road Export Jobs")]
        public int RoadExportJobs { get; set; }
        [Column("Road Import Jobs")]
        public int RoadImportJobs { get; set; }
        [Column("Air Export Jobs")]
        public int AirExportJobs { get; set; }
        [Column("Air Import Jobs")]
        public int AirImportJobs { get; set; }
        [Column("Ocean Export Jobs")]
        public int OceanExportJobs { get; set; }
        [Column("Ocean Import Jobs")]
        public int OceanImportJobs { get; set; }
        [Column("Road Export Shipments")]
        public int RoadExportShipments { get; set; }
        [Column("Road Import Shipments")]
        public int RoadImportShipments { get; set; }
        [Column("Ocean Import Shipments")]
        public int OceanImportShipments { get; set; }
        [Column("Ocean Export Shipments")]
        public int OceanExportShipments { get; set; }
        [Column("Air Export Shipments")]
        public int AirExportShipments { get; set; }
        [Column("Road Import Consolidations")]
        public int RoadImportConsolidations { get; set; }
        [Column("Road Export Consolidations")]
        public int RoadExportConsolidations { get; set; }
        [Column("Air Export Consolidations")]
        public int AirExportConsolidations { get; set; }
        [Column("Ocean Export Consolidations")]
        public int OceanExportConsolidations { get; set; }
        /// <summary>
        /// The NCTS columns follow the same pattern: an upper-case prefix in the column name and
        /// Pascal case in the property.
        /// </summary>
        [Column("NCTS Declarations")]
        public int NctsDeclarations { get; set; }
        [Column("NCTS Arrivals")]
        public int NctsArrivals { get; set; }
        [Column("Job Costing Records")]
        public int JobCostingRecords { get; set; }
        [Column("Sales Invoices")]
        public int SalesInvoices { get; set; }
        [Column("Purchase Invoices")]
        public int PurchaseInvoices { get; set; }
        [Column("Air Waybills")]
        public int AirWaybills { get; set; }
        [Column("Barcode Labels")]
        public int BarcodeLabels { get; set; }
        [Column("Collection Notes")]
        public int CollectionNotes { get; set; }
        [Column("Delivery Notes")]
        public int DeliveryNotes { get; set; }
        [Column("Consignment Security Declarations")]
        public int ConsignmentSecurityDeclarations { get; set; }
        [Column("Ocean Documents")]
        public int OceanDocuments { get; set; }
        /// <summary>
        /// A new column needs both an attributed property here and a property of the same name in
        /// SequoiaMetricsData, or the two types stop lining up.
        /// </summary>
        [Column("Road Import Declarations")]
        public int RoadImportDeclarations { get; set; }
        [Column("Other Transport Mode Import Declarations")]
        public int OtherTransportModeImportDeclarations { get; set; }
        [Column("Road Export Declarations")]
        public int RoadExportDeclarations { get; set; }
        [Column("Other Transport Mode Export Declarations")]
        public int OtherTransportModeExportDeclarations { get; set; }
    }
}
