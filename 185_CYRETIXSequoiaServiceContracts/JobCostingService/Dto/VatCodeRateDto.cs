/*
 * One dated rate of a VAT code, valid from a start date until an optional end date.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    [DataContract]
    [ProtoContract]
    public class VatCodeRateDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid VatCodeRateId { get; set; }

        /// <summary>
        /// Non-nullable decimal, so an omitted rate reads as 0, with no range check here.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public decimal Rate { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public DateTime ValidFrom { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public DateTime? ValidTo { get; set; }
    }
}
