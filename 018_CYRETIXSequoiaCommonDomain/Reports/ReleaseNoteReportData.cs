/*
 * Defines the XML shape of a release note. XmlSerializer writes a root element "releaseNoteReport"
 * in no namespace, with its children in the Order sequence 0 to 33. WarehouseLocationDetail
 * supplies the nested items: each is written as a "warehouseLocation" element inside
 * "warehouseLocations", with its own element order 0 to 2. Nullable members are omitted from the
 * output when null. Non-nullable ones such as the bool flags, PiecesExpected, NumberOfReleaseNotes
 * and ReportDateTime are always written, using their default value when they were never set.
 */
namespace CYRETIX.Sequoia.Common.Domain.Reports
{
    using System;
    using System.Collections.Generic;
    using System.Xml.Serialization;

    using CYRETIX.Sequoia.Common.Domain.Enum;

    /// <remarks/>
    [XmlRoot(Namespace = "", IsNullable = false, ElementName = "releaseNoteReport")]
    [Serializable]
    [XmlType(AnonymousType = true)]
    public class ReleaseNoteReportData
    {
        /// <summary>
        /// The constructor starts both lists empty rather than null, so callers can add locations
        /// and release counts directly.
        /// </summary>
        public ReleaseNoteReportData()
        {
            // An empty list still serializes as an empty "warehouseLocations" element, whereas a
            // null list would omit the element.
            this.WarehouseLocations = new List<WarehouseLocationDetail>();

            // The list starts empty, so a release with no deliveries still writes an empty
            // "inventoryReleases" element.
            this.InventoryReleases = new List<int>();
        }
        
        /// <remarks/>
        [XmlElement("reportDateTime", Order = 0)]
        public DateTime ReportDateTime { get; set; }

        /// <remarks/>
        [XmlElement("referenceNumber", Order = 1)]
        public string ReferenceNumber { get; set; }

        /// <remarks/>
        [XmlElement("inventoryStatusCode", Order = 2)]
        public string InventoryStatusCode { get; set; }

        /// <summary>
        /// This is a non-nullable bool, so it is always written as true or false, and false when
        /// never set.
        /// </summary>
        [XmlElement("hasBeenPrinted", Order = 3)]
        public bool HasBeenPrinted { get; set; }

        /// <summary>
        /// Like HasBeenPrinted, this is always present in the output, and false when left unset.
        /// </summary>
        [XmlElement("isPartRelease", Order = 4)]
        public bool IsPartRelease { get; set; }

        /// <remarks/>
        [XmlElement("shedLocation", Order = 5)]
        public string ShedLocation { get; set; }

        /// <remarks/>
        [XmlElement("shedId", Order = 6)]
        public string ShedId { get; set; }

        /// <remarks/>
        [XmlElement("prefix", Order = 7)]
        public string Prefix { get; set; }

        /// <remarks/>
        [XmlElement("master", Order = 8)]
        public string Master { get; set; }

        /// <remarks/>
        [XmlElement("house", Order = 9)]
        public string House { get; set; }

        /// <remarks/>
        [XmlElement("split", Order = 10)]
        public string Split { get; set; }

        /// <remarks/>
        [XmlElement("origin", Order = 11)]
        public string Origin { get; set; }

        /// <remarks/>
        [XmlElement("destination", Order = 12)]
        public string Destination { get; set; }

        /// <remarks/>
        [XmlElement("intershedRemovalShedCode", Order = 13)]
        public string IntershedRemovalShedCode { get; set; }

        /// <remarks/>
        [XmlElement("intershedRemovalShedLocation", Order = 14)]
        public string IntershedRemovalShedLocation { get; set; }

        /// <remarks/>
        [XmlElement("agentCode", Order = 15)]
        public string AgentCode { get; set; }

        /// <remarks/>
        [XmlElement("agentName", Order = 16)]
        public string AgentName { get; set; }

        /// <summary>
        /// PiecesExpected is a plain int, so an unset value is written as 0. Unlike the nullable
        /// counts below it, it is never omitted.
        /// </summary>
        [XmlElement("piecesExpected", Order = 17)]
        public int PiecesExpected { get; set; }

        /// <summary>
        /// When this is null, the "piecesReceived" element is left out entirely rather than being
        /// written as empty.
        /// </summary>
        [XmlElement("piecesReceived", Order = 18)]
        public int? PiecesReceived { get; set; }

        /// <summary>
        /// When this is null, the element is omitted in the same way as PiecesReceived.
        /// </summary>
        [XmlElement("piecesReleasing", Order = 19)]
        public int? PiecesReleasing { get; set; }

        /// <summary>
        /// A null weight omits "grossWeight", so readers cannot tell a missing weight from an
        /// element that was simply not sent.
        /// </summary>
        [XmlElement("grossWeight", Order = 20)]
        public decimal? GrossWeight { get; set; }

        /// <remarks/>
        [XmlElement("goodsDescription", Order = 21)]
        public string GoodsDescription { get; set; }

        /// <remarks/>
        [XmlElement("customsAction", Order = 22)]
        public string CustomsAction { get; set; }

        /// <remarks/>
        [XmlElement("statusDateTime", Order = 23, DataType = "dateTime")]
        public DateTime? StatusDateTime { get; set; }

        /// <remarks/>
        [XmlArray("warehouseLocations", Order = 24)]
        [XmlArrayItem("warehouseLocation")]
        public List<WarehouseLocationDetail> WarehouseLocations { get; set; }

        /// <summary>
        /// Each int becomes its own "piecesDelivered" element inside the "inventoryReleases"
        /// wrapper. For example, the list [3, 2] serializes as two children holding 3 and 2.
        /// Nothing here adds these counts up into PiecesReleased.
        /// </summary>
        [XmlArray("inventoryReleases", Order = 25)]
        [XmlArrayItem("piecesDelivered")]
        public List<int> InventoryReleases { get; set; }

        /// <remarks/>
        [XmlElement("piecesReleased", Order = 26)]
        public int? PiecesReleased { get; set; }

        /// <remarks/>
        [XmlElement("reference", Order = 27)]
        public string Reference { get; set; }

        /// <remarks/>
        [XmlElement("importRef", Order = 28)]
        public string ImportRef { get; set; }

        /// <remarks/>
        [XmlElement("status1DateTime", Order = 29, DataType = "dateTime")]
        public DateTime? Status1DateTime { get; set; }

        /// <remarks/>
        [XmlElement("comments", Order = 30)]
        public string Comments { get; set; }

        /// <remarks/>
        [XmlElement("packageAndMarks", Order = 31)]
        public string PackageAndMarks { get; set; }
        
        /// <remarks/>
        [XmlElement("numberOfReleaseNotes", Order = 32)]
        public int NumberOfReleaseNotes { get; set; }

        /// <remarks/>
        [XmlElement("ertsInventoryId", Order = 33)]
        public string ErtsInventoryId { get; set; }
    }

    /// <remarks/>
    [Serializable]
    [XmlType(AnonymousType = true, Namespace = "")]
    public class WarehouseLocationDetail
    {
        /// <remarks/>
        [XmlElement("location", Order = 0)]
        public string Location { get; set; }

        /// <remarks/>
        [XmlElement("pieces", Order = 1)]
        public int Pieces { get; set; }

        /// <remarks/>
        [XmlElement("warehouseLocationReference", Order = 2)]
        public string WarehouseLocationReference { get; set; }
    }
}
