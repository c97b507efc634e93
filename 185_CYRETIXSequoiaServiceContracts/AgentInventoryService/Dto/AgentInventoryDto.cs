using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto
{
    /// <summary>
    /// This class represents the data transfer object for air cargo agent inventory object.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class AgentInventoryDto
    {
        /// <summary>
        /// Gets or sets the air waybill id.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid AgentInventoryId { get; set; }

        /// <summary>
        /// Gets or sets the shed operator.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public ShedLookupDto Shed { get; set; }

        /// <summary>
        /// Gets or sets the Airport.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public UnLocationLookupDto Airport { get; set; }

        /// <summary>
        /// Gets or sets the Sdc code.
        /// </summary>
        [DataMember]
        [ProtoMember(35)]
        public SdcCodeLookupDto SdcCode { get; set; }

        /// <summary>
        /// Gets or sets the air waybill prefix.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string AirWaybillPrefix { get; set; }

        /// <summary>
        /// Gets or sets the air waybill master.
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public string AirWaybillMaster { get; set; }

        /// <summary>
        /// Gets or sets the air waybill house.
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
        /// Gets or sets the pieces expected.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public int? PiecesExpected { get; set; }

        /// <summary>
        /// Gets or sets the pieces received.
        /// </summary>
        [DataMember]
        [ProtoMember(85)]
        public int PiecesReceived { get; set; }

        /// <summary>
        /// Gets or sets the nominated agent.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public AgentLookupDto NominatedAgent { get; set; }

        /// <summary>
        /// Gets or sets the carrier.
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public AirCarrierLookupDto Carrier { get; set; }

        /// <summary>
        /// Gets or sets the flight number
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public string FlightNumber { get; set; }

        /// <summary>
        /// Gets or sets the goods description.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public string GoodsDescription { get; set; }

        /// <summary>
        /// Gets or sets the whether it is pre-arrival
        /// </summary>
        [DataMember]
        [ProtoMember(130)]
        public bool? IsPreArrival { get; set; }

        /// <summary>
        /// Gets or sets the origin
        /// </summary>
        [DataMember]
        [ProtoMember(140)]
        public UnLocationLookupDto Origin { get; set; }

        /// <summary>
        /// Gets or sets the destination
        /// </summary>
        [DataMember]
        [ProtoMember(150)]
        public UnLocationLookupDto Destination { get; set; }

        /// <summary>
        /// Gets or sets the gross weight
        /// </summary>
        [DataMember]
        [ProtoMember(160)]
        public decimal? GrossWeight { get; set; }

        /// <summary>
        /// Gets or sets the flight date
        /// </summary>
        [DataMember]
        [ProtoMember(170)]
        public DateTime? FlightDate { get; set; }

        /// <summary>
        /// Gets or sets the Community Codes
        /// </summary>
        [DataMember]
        [ProtoMember(180)]
        public IList<string> CommunityHandlingCodes { get; set; }

        /// <summary>
        /// Gets or sets the status of the date time
        /// </summary>
        [DataMember]
        [ProtoMember(190)]
        public DateTime? Status1DateTime { get; set; }

        /// <summary>
        /// Gets or sets the customs stauts
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public CustomsStatusLookupDto CustomsStatus { get; set; }

        /// <summary>
        /// Gets or sets the customs summary text
        /// </summary>
        [DataMember]
        [ProtoMember(210)]
        public string CustomsSummaryText { get; set; }

        /// <summary>
        /// Gets or sets the customs summary time
        /// </summary>
        [DataMember]
        [ProtoMember(220)]
        public DateTime? CustomsSummaryTime { get; set; }

        /// <summary>
        /// Gets or sets the last modified by
        /// </summary>
        [DataMember]
        [ProtoMember(230)]
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Gets or sets the last modified on
        /// </summary>
        [DataMember]
        [ProtoMember(240)]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets or sets the CCS status is set or not
        /// </summary>
        [DataMember]
        [ProtoMember(250)]
        public bool? Status2Set { get; set; }

        /// <summary>
        /// Gets or sets the CCS CreationTime
        /// </summary>
        [DataMember]
        [ProtoMember(260)]
        public DateTime? CcsCreationTime { get; set; }

        /// <summary>
        /// Gets or sets the created on
        /// </summary>
        [DataMember]
        [ProtoMember(270)]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets or sets the flag indicating it is a master
        /// </summary>
        [DataMember]
        [ProtoMember(280)]
        public bool? IsMaster { get; set; }

        /// <summary>
        /// Gets or sets the Finalised date time..
        /// </summary>
        [DataMember]
        [ProtoMember(290)]
        public DateTime? Finalised { get; set; }

        /// <summary>
        /// Gets or sets the AgentReference
        /// </summary>
        [DataMember]
        [ProtoMember(300)]
        public string AgentReference { get; set; }

        /// <summary>
        /// Initializes a new instance of the AgentInventoryDto class
        /// </summary>
        public AgentInventoryDto()
        {
            CommunityHandlingCodes = new List<string>();
        }
    }
}
