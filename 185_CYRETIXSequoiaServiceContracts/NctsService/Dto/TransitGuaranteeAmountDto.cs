/*
 * Holds one dated guarantee amount with its own Guid identity. TransitGuaranteeDto keeps these in
 * its Amounts list.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class TransitGuaranteeAmountDto
    {
        [DataMember(Order = 10)]
        [ProtoMember(10)]
        public Guid TransitGuaranteeAmountId { get; set; }

        [DataMember(Order = 20)]
        [ProtoMember(20)]
        public decimal Amount { get; set; }

        [DataMember(Order = 30)]
        [ProtoMember(30)]
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// ValidTo is nullable while ValidFrom is not, so every amount has a start date but may
        /// have no end date.
        /// </summary>
        [DataMember(Order = 40)]
        [ProtoMember(40)]
        public DateTime? ValidTo { get; set; }
    }
}
