/*
 * Carries the data sent with a transit status change. This includes the trader, local and movement
 * references, transport details, consignor and consignee, the status with its time, the
 * declaration type, the guarantee, the house consignments and external references.
 * HouseConsignmentDetailsDto in turn holds HouseConsignmentItemDetailsDto entries, so one payload
 * holds the whole consignment tree down to item lines.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    [DataContract]
    [ProtoContract]
    public class TransitStatusNotificationPayloadDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string TraderReferenceUcr { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public TransportDetailsDto TransportDetails { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string ConsignorName { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string ConsignorEori { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string ConsigneeName { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string ConsigneeEori { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string Status { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public DateTime? StatusDateTime { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public string DeclarationType { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string GuaranteeReference { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public string GuaranteeCurrency { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public decimal? GuaranteeAmount { get; set; }

        /// <summary>
        /// The total is sent as its own nullable field rather than computed. Nothing in this class
        /// keeps it equal to the number of item lines under HouseConsignmentDetails.
        /// </summary>
        [DataMember]
        [ProtoMember(150)]
        public int? TotalNumberOfHouseConsignmentItems { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public IList<HouseConsignmentDetailsDto> HouseConsignmentDetails { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public IList<ExternalReferenceDto> ExternalReferences { get; set; }

        /// <summary>
        /// Both lists start empty, so a sender can fill them directly. On the protobuf wire, an
        /// empty repeated field and an absent one are written the same way, as no entries.
        /// </summary>
        public TransitStatusNotificationPayloadDto()
        {
            HouseConsignmentDetails = new List<HouseConsignmentDetailsDto>();
            ExternalReferences = new List<ExternalReferenceDto>();
        }
    }
}
