using System;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto
{
    /// <summary>
    /// This class represents the data transfer object for the ctc movement complete information
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class AgentInventoryForCtcMovementDto
    {

        /// <summary>
        /// Gets or sets the AgentInventoryId
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid AgentInventoryId { get; set; }

        /// <summary>
        ///  Gets or sets the shed code.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Shed { get; set; }

        /// <summary>
        ///  Gets or sets the airport destination code.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Airport { get; set; }


        /// <summary>
        ///  Gets or sets the air waybill prefix.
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
        /// Gets or sets the origin airport.
        /// </summary>
        [DataMember]
        [ProtoMember(80)]
        public string Origin { get; set; }

        /// <summary>
        /// Gets or sets the destination airport.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public string Destination { get; set; }

        /// <summary>
        ///  Gets or sets the job Reference
        /// </summary>
        [DataMember]
        [ProtoMember(100)]
        public string JobReference { get; set; }

        /// <summary>
        /// Gets or sets the pieces expected.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public int? PiecesExpected { get; set; }

        /// <summary>
        /// Gets or sets the gross weight.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public decimal? GrossWeight { get; set; }

    }
}
