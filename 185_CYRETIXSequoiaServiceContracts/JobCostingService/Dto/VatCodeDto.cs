/*
 * VAT code with an accounts code and a validity period, holding its dated rates as a list of
 * VatCodeRateDto entries.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.ServiceModel;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    [DataContract]
    [ProtoContract]
    public class VatCodeDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid VatCodeId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string AccountsCode { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public DateTime ValidFrom { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public DateTime? ValidTo { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public IList<VatCodeRateDto> VatCodeRates { get; set; }

        /// <summary>
        /// Starts the rate list empty so new instances can take rates at once;
        /// DataContractSerializer skips constructors, so received instances can still hold null.
        /// </summary>
        public VatCodeDto()
        {
            VatCodeRates = new List<VatCodeRateDto>();
        }
    }
}
