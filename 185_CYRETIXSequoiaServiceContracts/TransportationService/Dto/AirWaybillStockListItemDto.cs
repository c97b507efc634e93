using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    /// <summary>
    ///  Represents an AirWaybill StockList Item DTO.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class AirWaybillStockListItemDto
    {
        /// <summary>
        /// Gets or sets the AirWaybillStockListItemID.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid AirWaybillStockListItemId { get; set; }

        /// <summary>
        /// Gets or sets the Stock Record Key.
        /// </summary>
        [DataMember]
        [ProtoMember(15)]
        public long StockRecordKey { get; set; }

        /// <summary>
        /// Gets or sets the AirlineCode.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string AirlineCode { get; set; }

        /// <summary>
        /// Gets or sets the AirWaybill Number.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string AirWaybill { get; set; }

        /// <summary>
        /// Gets or sets the Origin.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string Origin { get; set; }

        /// <summary>
        /// Gets or sets the Destination.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string Destination { get; set; }

        /// <summary>
        /// Gets or sets the Flight.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public string Flight { get; set; }

        /// <summary>
        /// Gets or sets the Reference.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public string Reference { get; set; }

        /// <summary>
        /// Gets or sets the CreatedOn.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the UsedOn.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public DateTime? UsedOn { get; set; }

        /// <summary>
        /// Gets or sets the ReservedOn.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public DateTime? ReservedOn { get; set; }
    }
}
