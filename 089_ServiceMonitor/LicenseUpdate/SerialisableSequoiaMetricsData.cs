using System;

namespace CYRETIX.Sequoia.ServiceMonitor.LicenseUpdate
{
    /// <summary>
    /// A name-value object containing the names of
    /// different document types, as well as the counts for each.
    /// </summary>
    /// <remarks>This name-value object is serialised and sent in its
    /// entirety as the request body of the HTTP request to the licenceupdate
    /// web service</remarks>
    internal class SerialisableSequoiaMetricsData
    {
        #region Properties

        // Base document counts
        public string Organisation { get; set; }

        public Version SequoiaVersion { get; set; }

        /// <summary>
        /// Minimum date for the count range
        /// </summary>
        /// <remarks>For the LicenceUpdater, this will always be the first day
        /// of the current month</remarks>
        public DateTime CountFrom { get; set; }

        /// <summary>
        /// Maximum date for the count range
        /// </summary>
        /// <remarks>For the LicenceUpdater, this will always be the current
        /// date</remarks>
        public DateTime CountTo { get; set; }

        // Declaration counts

        #region Import Declarations

        public int InventoryLinkedImportDeclarations { get; set; }

        public int NonInventoryLinkedImportDeclarations { get; set; }

        #endregion

        #region Export Declarations

        public int AirImportDeclarations { get; set; }

        public int OceanImportDeclarations { get; set;}

        public int AirExportDeclarations { get; set; }

        public int OceanExportDeclarations { get; set; }

        #endregion

        #region CCSUK Declarations

        public int CcsukDeclarations { get; set; }

        #endregion

        #region Removal Declarations

        /// <summary>
        /// Count of CNS declarations
        /// </summary>
        public int CnsDeclarations
        {
            get;
            set;
        }

        /// <summary>
        /// Count of MCP declarations
        /// </summary>
        public int McpDeclarations
        {
            get;
            set;
        }

        /// <summary>
        /// Count of Drabenix declarations
        /// </summary>
        public int DrabenixDeclarations
        {
            get;
            set;
        }

        /// <summary>
        /// Count of Email declarations
        /// </summary>
        public int EmailDeclarations
        {
            get;
            set;
        }

        #endregion // removal declaraations


        #region Supp declarations

        /// <summary>
        /// Final supp decs aren't really a document type; they're a strange
        /// hybrid combination.  Unfeasible to try and count them all up too,
        /// so we'll just treat them as they are.
        /// </summary>
        public int FinalSuppDecs
        {
            get;
            set;
        }

        #endregion // Supp declarations

        public int InterAirportRemovals { get; set; }

        public int InterShedRemovals { get; set; }

        public int TranshipmentRemovals { get; set; }

        /// <summary>
        /// Count of offline import declarations
        /// </summary>
        public int OfflineImportDeclarations { get; set; }

        /// <summary>
        /// Count of offline export declarations
        /// </summary>
        public int OfflineExportDeclarations { get; set; }

        #region Entry Data declarations

        public int DepRecords { get; set; }
        public int QuanebexRecords { get; set; }
        public int CustomsWarehousingRecords { get; set; }

        #endregion

        #region Worksheet Counts

        /// <summary>
        /// Count of all worksheets for localised transport modes
        /// (e.g. road and air worksheets, but not ocean)
        /// </summary>
        public int Worksheets { get; set; }

        #endregion

        #region Job Data counts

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

        #endregion

        #region Arrival/Departure counts

        public int NctsDeclarations { get; set; }

        public int NctsArrivals { get; set; }

        #endregion

        #region Operations Data counts

        // Total number of jobs costing records
        public int JobCostingRecords { get; set; }

        // Total number of sales invoices
        public int SalesInvoices { get; set; }

        // Total number of purchase invoices
        public int PurchaseInvoices { get; set; }

        // Total number of waybills
        public int AirWaybills { get; set; }

        // Total number of barcode labels
        public int BarcodeLabels { get; set; }

        // Total number of collection notes
        public int CollectionNotes { get; set; }

        // Total number of delivery notes
        public int DeliveryNotes { get; set; }

        // Total number of security declarations
        public int ConsignmentSecurityDeclarations { get; set; }

        // Total number of ocean{Import,Export}Job documents
        public int OceanDocuments { get; set; }

        // Total number of road import declarations
        public int RoadImportDeclarations { get; set; }

        // Total number of OTM import declarations
        public int OtherTransportModeImportDeclarations { get; set; }

        // Total number of road export declarations
        public int RoadExportDeclarations { get; set; } 

        // Total number of OTM export declarations
        public int OtherTransportModeExportDeclarations { get; set; }

        #endregion

        #endregion
    }
}
