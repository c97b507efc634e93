/*
 * Gives a lighter view of a transit guarantee: its id, reference, profile description and validity
 * dates, without the amounts list or the declaration flag of TransitGuaranteeDto.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class TransitGuaranteeSummaryDto
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid TransitGuaranteeId { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public string GuaranteeReference { get; set; }

        /// <summary>
        /// ProfileDescription uses tag 25. Here it sits between the reference and ValidFrom, while
        /// TransitGuaranteeDto carries it at tag 70.
        /// </summary>
        [DataMember(Order = 25)]
        [ProtoMember(25)]
        public string ProfileDescription { get; set; }

        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public DateTime ValidFrom { get; set; }

        [DataMember(Order = 40)]
        [ProtoMember(40)]
        public DateTime? ValidTo { get; set; }
    }
}
