using System;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    /// <summary>
    /// Represents a BarcodeLabel DTO.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class BarcodeLabelDto
    {
        /// <summary>
        /// Gets or sets the Barcode Label Id.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid BarcodeLabelId { get; set; }

        /// <summary>
        /// Gets or sets the Entity Identifier of the Parent.
        /// </summary>
        [DataMember]
        [ProtoMember(15)]
        public EntityIdentifierDto ParentIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the Status of the Barcode Label.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public BarcodeLabelStatusDto Status { get; set; }

        /// <summary>
        /// Gets or sets the Additional Information.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string AdditionalInformation { get; set; }

        /// <summary>
        /// Gets or sets the Carrier Name.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string CarrierName { get; set; }

        /// <summary>
        /// Gets or sets the Way Bill Prefix.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string WayBillPrefix { get; set; }

        /// <summary>
        /// Gets or sets the Master Way Bill.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public string WayBillMaster { get; set; }

        /// <summary>
        /// Gets or sets the Destination.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public string Destination { get; set; }

        /// <summary>
        /// Gets or sets the Number Of Master Pieces.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public int? NumberOfMasterPieces { get; set; }

        /// <summary>
        /// Gets or sets the Number of Copies.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public int NumberOfCopies { get; set; }

        /// <summary>
        /// Gets or sets the Number Of Labels.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public int NumberOfLabels { get; set; }

        /// <summary>
        /// Gets or sets the Start Position.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public int StartPosition { get; set; }

        /// <summary>
        /// Gets or sets the type of the Barcode Label.
        /// </summary>
        [DataMember]
        [ProtoMember(130)]
        public int BarcodeLabelType { get; set; }

        /// <summary>
        /// Gets or sets the Number Of House Pieces.
        /// </summary>
        [DataMember]
        [ProtoMember(140)]
        public int? NumberOfHousePieces { get; set; }

        /// <summary>
        /// Gets or sets the House Weight.
        /// </summary>
        [DataMember]
        [ProtoMember(150)]
        public decimal? HouseWeight { get; set; }

        /// <summary>
        /// Gets or sets the Consignee.
        /// </summary>
        [DataMember]
        [ProtoMember(160)]
        public string Consignee { get; set; }

        /// <summary>
        /// Gets or sets the Way Bill House.
        /// </summary>
        [DataMember]
        [ProtoMember(170)]
        public string WayBillHouse { get; set; }

        /// <summary>
        /// Gets or sets the origin.
        /// </summary>
        [DataMember]
        [ProtoMember(180)]
        public string Origin { get; set; }
    }
}
