/*
 * Payment term with code, description and validity period, the type used for the general sales and
 * VAT terms in CrmJobCostingDefaultDto.
 */
using System;
using System.Runtime.Serialization;
using System.ServiceModel;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto
{
    [Serializable]
    [DataContract]
    [ProtoContract]
    public class TermsOfPaymentDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid TermsOfPaymentId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string PaymentTerm { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Description { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public DateTime ValidFrom { get; set; }

        /// <summary>
        /// Nullable while ValidFrom is not, so only the start date always holds a value.
        /// </summary>
        [DataMember]
        [ProtoMember(60)]
        public DateTime? ValidTo { get; set; }  
    }
}
