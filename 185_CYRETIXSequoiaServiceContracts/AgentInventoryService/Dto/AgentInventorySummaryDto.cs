using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto
{
    /// <summary>
    /// This class represents the data transfer object for air cargo agent inventory summary object.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class AgentInventorySummaryDto 
    {
        /// <summary>
        /// Gets or sets the air waybill id.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid AgentInventoryId { get; set; }

        /// <summary>
        /// Gets or sets the iCargo inventory id.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public Guid? ErtsInventoryId { get; set; }

        /// <summary>
        /// Gets or sets the nominated agent id.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public Guid NominatedAgentId { get; set; }

        /// <summary>
        /// Gets or sets the air waybill prefix.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string AirWaybillPrefix { get; set; }

        /// <summary>
        /// Gets or sets the air waybill master number.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string AirWaybillMaster { get; set; }

        /// <summary>
        /// Gets or sets the air waybill house number.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public string AirWaybillHouse { get; set; }

        /// <summary>
        /// Gets or sets the air waybill split reference.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public string AirWaybillSplitReference { get; set; }

        /// <summary>
        /// Gets or sets the origin location id.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public Guid? OriginLocationId { get; set; }

        /// <summary>
        /// Gets or sets the destination location id.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public Guid? DestinationLocationId { get; set; }

        /// <summary>
        /// Gets or sets the shed id.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public Guid? ShedId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is master.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public bool? IsMaster { get; set; }

        /// <summary>
        /// Gets or sets the flight number.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public string FlightNumber { get; set; }

        /// <summary>
        /// Gets or sets the flight date.
        /// </summary>
        [DataMember]
        [ProtoMember(130)]
        public DateTime? FlightDate { get; set; }

        /// <summary>
        /// Gets or sets the pieces expected.
        /// </summary>
        [DataMember]
        [ProtoMember(140)]
        public int? PiecesExpected { get; set; }

        /// <summary>
        /// Gets or sets the pieces received.
        /// </summary>
        [DataMember]
        [ProtoMember(150)]
        public int PiecesReceived { get; set; }

        /// <summary>
        /// Gets or sets the gross weight.
        /// </summary>
        [DataMember]
        [ProtoMember(160)]
        public decimal? GrossWeight { get; set; }

        /// <summary>
        /// Gets or sets the goods description.
        /// </summary>
        [DataMember]
        [ProtoMember(170)]
        public string GoodsDescription { get; set; }

        /// <summary>
        /// Gets or sets the status1 set.
        /// </summary>
        [DataMember]
        [ProtoMember(180)]
        public DateTime? Status1Set { get; set; }

        /// <summary>
        /// Gets or sets the status2 set.
        /// </summary>
        [DataMember]
        [ProtoMember(190)]
        public bool? Status2Set { get; set; }

        /// <summary>
        /// Gets or sets the CCS creation time.
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public DateTime? CcsCreationTime { get; set; }

        /// <summary>
        /// Gets or sets the customs summary text.
        /// </summary>
        [DataMember]
        [ProtoMember(210)]
        public string CustomsSummaryText { get; set; }

        /// <summary>
        /// Gets or sets the customs summary time.
        /// </summary>
        [DataMember]
        [ProtoMember(220)]
        public DateTime? CustomsSummaryTime { get; set; }

        /// <summary>
        /// Gets or sets the agent reference.
        /// </summary>
        [DataMember]
        [ProtoMember(230)]
        public string AgentReference { get; set; }

        /// <summary>
        /// Gets or sets the status time.
        /// </summary>
        [DataMember]
        [ProtoMember(240)]
        public DateTime? StatusTime { get; set; }

        /// <summary>
        /// Gets or sets the is pre arrival.
        /// </summary>
        [DataMember]
        [ProtoMember(250)]
        public bool? IsPreArrival { get; set; }

        /// <summary>
        /// Gets or sets the is agent pre arrival.
        /// </summary>
        [DataMember]
        [ProtoMember(260)]
        public bool IsAgentPrearrival { get; set; }

        /// <summary>
        /// Gets or sets the created on.
        /// </summary>
        [DataMember]
        [ProtoMember(270)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the modified on.
        /// </summary>
        [DataMember]
        [ProtoMember(280)]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is deleted.
        /// </summary>
        [DataMember]
        [ProtoMember(290)]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Gets or sets the iCargo customs status id.
        /// </summary>
        [DataMember]
        [ProtoMember(300)]
        public Guid? CustomsStatusId { get; set; }

        /// <summary>
        /// Gets or sets the agent inventory status id.
        /// </summary>
        [DataMember]
        [ProtoMember(310)]
        public Guid? InventoryStatusId { get; set; }

        /// <summary>
        /// Gets or sets the sdc code id.
        /// </summary>
        [DataMember]
        [ProtoMember(320)]
        public Guid? SdcCodeId { get; set; }

        /// <summary>
        /// Gets or sets the carrier id.
        /// </summary>
        [DataMember]
        [ProtoMember(340)]
        public Guid? CarrierId { get; set; }

        /// <summary>
        /// Gets or sets the finalised
        /// </summary>
        [DataMember]
        [ProtoMember(350)]
        public DateTime? Finalised { get; set; }

        /// <summary>
        /// Gets or sets the parent Id
        /// </summary>
        [DataMember]
        [ProtoMember(360)]
        public Guid? ParentAirWaybillId { get; set; }

        /// receipt location
        [DataMember]
        [ProtoMember(370)]
        public Guid? ReceiptLocationId { get; set; }

        /// <summary>
        /// Gets or sets the agent code.
        /// </summary>
        [DataMember]
        [ProtoMember(380)]
        public string AgentCode { get; set; }

        /// <summary>
        /// Gets or sets the agent name.
        /// </summary>
        [DataMember]
        [ProtoMember(390)]
        public string AgentName { get; set; }

        /// <summary>
        /// Gets or sets the shed code.
        /// </summary>
        [DataMember]
        [ProtoMember(400)]
        public string ShedCode { get; set; }

        /// <summary>
        /// Gets or sets the shed location.
        /// </summary>
        [DataMember]
        [ProtoMember(410)]
        public string ShedLocation { get; set; }

        /// <summary>
        /// Gets or sets the origin port.
        /// </summary>
        [DataMember]
        [ProtoMember(420)]
        public string OriginPort { get; set; }

        /// <summary>
        /// Gets or sets the origin port name.
        /// </summary>
        [DataMember]
        [ProtoMember(430)]
        public string OriginPortName { get; set; }

        /// <summary>
        /// Gets or sets the destination port.
        /// </summary>
        [DataMember]
        [ProtoMember(440)]
        public string DestinationPort { get; set; }

        /// <summary>
        /// Gets or sets the the destination port name.
        /// </summary>
        [DataMember]
        [ProtoMember(450)]
        public string DestinationPortName { get; set; }

        /// <summary>
        /// Gets or sets the port of arrival.
        /// </summary>
        [DataMember]
        [ProtoMember(460)]
        public string PortOfArrival { get; set; }

        /// <summary>
        /// Gets or sets the air carrier code.
        /// </summary>
        [DataMember]
        [ProtoMember(470)]
        public string AirCarrierCode { get; set; }

        /// <summary>
        /// Gets or sets the carrier name.
        /// </summary>
        [DataMember]
        [ProtoMember(480)]
        public string CarrierName { get; set; }

        /// <summary>
        /// Gets or sets the sdc code.
        /// </summary>
        [DataMember]
        [ProtoMember(490)]
        public string SdcCode { get; set; }

        /// <summary>
        /// Gets or sets the inventory status.
        /// </summary>
        [DataMember]
        [ProtoMember(500)]
        public string InventoryStatus { get; set; }

        /// <summary>
        /// Gets or sets the job header id.
        /// </summary>
        [DataMember]
        [ProtoMember(510)]
        public Guid? JobHeaderId { get; set; }

        /// <summary>
        /// Gets or sets the job reference.
        /// </summary>
        [DataMember]
        [ProtoMember(520)]
        public string JobReference { get; set; }

        /// <summary>
        /// Gets or sets the customs status code.
        /// </summary>
        
        [DataMember]
        [ProtoMember(530)]
        public string CustomsStatusCode { get; set; }

        /// the number Of children
        [DataMember]
        [ProtoMember(540)]
        public int? NumberOfChildren { get; set; }

        /// <summary>
        /// Gets or sets the JobTypeId
        /// </summary>
        [DataMember]
        [ProtoMember(550)]
        public Guid? JobTypeId { get; set; }
    }
}
