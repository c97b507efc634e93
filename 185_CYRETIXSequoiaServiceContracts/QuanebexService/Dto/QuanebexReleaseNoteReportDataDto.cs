/*
 * Holds what a release-note report needs for one inventory item: air waybill parts, shed and
 * inter-shed removal details, agent, piece counts, weight, customs action and status times.
 * Warehouse locations arrive as a list of WarehouseLocationDetailDto rows, and InventoryReleases
 * is a list of ints. The constructor creates both lists empty, so code filling a new report can
 * add to them straight away. ShedId and ErtsInventoryId are strings here rather than Guids.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.QuanebexService.Dto
{
    [DataContract]
    [ProtoContract]
    public class QuanebexReleaseNoteReportDataDto
    {
        [ProtoMember(10)]
        [DataMember]
        public DateTime ReportDateTime { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public string ReferenceNumber { get; set; }

        [ProtoMember(30)]
        [DataMember]
        public string InventoryStatusCode { get; set; }

        [ProtoMember(40)]
        [DataMember]
        public bool HasBeenPrinted { get; set; }

        [ProtoMember(50)]
        [DataMember]
        public bool IsPartRelease { get; set; }

        [ProtoMember(60)]
        [DataMember]
        public string ShedLocation { get; set; }

        [ProtoMember(70)]
        [DataMember]
        public string ShedId { get; set; }

        [ProtoMember(80)]
        [DataMember]
        public string Prefix { get; set; }

        [ProtoMember(90)]
        [DataMember]
        public string Master { get; set; }

        [ProtoMember(100)]
        [DataMember]
        public string House { get; set; }

        [ProtoMember(110)]
        [DataMember]
        public string Split { get; set; }

        [ProtoMember(120)]
        [DataMember]
        public string Origin { get; set; }

        [ProtoMember(130)]
        [DataMember]
        public string Destination { get; set; }

        [ProtoMember(140)]
        [DataMember]
        public string IntershedRemovalShedCode { get; set; }

        [ProtoMember(150)]
        [DataMember]
        public string IntershedRemovalShedLocation { get; set; }

        [ProtoMember(160)]
        [DataMember]
        public string AgentCode { get; set; }

        [ProtoMember(170)]
        [DataMember]
        public string AgentName { get; set; }

        /// <summary>
        /// PiecesExpected is a plain int that defaults to 0, while the received, releasing and
        /// released counts are nullable and can be left null.
        /// </summary>
        [ProtoMember(180)]
        [DataMember]
        public int PiecesExpected { get; set; }

        [ProtoMember(190)]
        [DataMember]
        public int? PiecesReceived { get; set; }

        [ProtoMember(200)]
        [DataMember]
        public int? PiecesReleasing { get; set; }

        [ProtoMember(210)]
        [DataMember]
        public decimal? GrossWeight { get; set; }

        [ProtoMember(220)]
        [DataMember]
        public string GoodsDescription { get; set; }

        [ProtoMember(230)]
        [DataMember]
        public string CustomsAction { get; set; }

        [ProtoMember(240)]
        [DataMember]
        public DateTime? StatusDateTime { get; set; }

        [ProtoMember(250)]
        [DataMember]
        public List<WarehouseLocationDetailDto> WarehouseLocations { get; set; }

        /// <summary>
        /// The attribute does not ask for packing, so protobuf-net writes each int as its own
        /// tag-260 entry, and an empty list writes nothing.
        /// </summary>
        [ProtoMember(260)]
        [DataMember]
        public List<int> InventoryReleases { get; set; }

        /// <summary>
        /// Deserializers that run constructors start from these empty lists. DataContractSerializer
        /// does not call constructors, so on that path a list missing from the payload can remain
        /// null.
        /// </summary>
        public QuanebexReleaseNoteReportDataDto()
        {
            WarehouseLocations = new List<WarehouseLocationDetailDto>();
            InventoryReleases = new List<int>();
        }

        /// <summary>
        /// This is declared after the constructor but still numbered 270, because protobuf-net
        /// orders fields by tag, not by position in the class.
        /// </summary>
        [ProtoMember(270)]
        [DataMember]
        public int? PiecesReleased { get; set; }

        [ProtoMember(280)]
        [DataMember]
        public string Reference { get; set; }

        [ProtoMember(290)]
        [DataMember]
        public string ImportRef { get; set; }

        [ProtoMember(300)]
        [DataMember]
        public DateTime? Status1DateTime { get; set; }

        [ProtoMember(310)]
        [DataMember]
        public string Comments { get; set; }

        [ProtoMember(320)]
        [DataMember]
        public string PackageAndMarks { get; set; }

        /// <summary>
        /// Plain int, and nothing in this class ties it to the length of InventoryReleases.
        /// </summary>
        [ProtoMember(330)]
        [DataMember]
        public int NumberOfReleaseNotes { get; set; }

        [ProtoMember(340)]
        [DataMember]
        public string ErtsInventoryId { get; set; }
    }

    /// <summary>
    /// One row of the warehouse-location breakdown. Its tags restart at 10 because protobuf tag
    /// numbers only need to be unique within a single message type.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class WarehouseLocationDetailDto
    {
        [ProtoMember(10)]
        [DataMember]
        public string Location { get; set; }

        [ProtoMember(20)]
        [DataMember]
        public int Pieces { get; set; }

        [ProtoMember(30)]
        [DataMember]
        public string WarehouseLocationReference { get; set; }
    }
}
