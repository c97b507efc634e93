/*
 * Summarises one house consignment in a transit status notification: its sequence number, gross
 * mass, consignor and consignee by name and EORI, and its item lines.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Dto
{
    [DataContract]
    [ProtoContract]
    public class HouseConsignmentDetailsDto
    {
        /// <summary>
        /// Unlike most sequence numbers in these DTOs, this one is non-nullable, so an unset value
        /// reads as 0.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public int SequenceNumber { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public decimal? GrossMass { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string ConsignorName { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string ConsignorEori { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string ConsigneeName { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string ConsigneeEori { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public IList<HouseConsignmentItemDetailsDto> HouseConsignmentItemDetails { get; set; }

        /// <summary>
        /// Creates the item list so builders can add items directly. DataContractSerializer skips
        /// constructors, so after a read through that serializer the list can still be null.
        /// </summary>
        public HouseConsignmentDetailsDto()
        {
            HouseConsignmentItemDetails = new List<HouseConsignmentItemDetailsDto>();
        }
    }
}
