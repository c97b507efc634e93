/*
 * Reply to a terms-of-payment add with the same shape as the request, one PaymentTerm under tag
 * 10, so the record is laid out the same way in both directions.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class AddTermsOfPaymentResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public TermsOfPaymentDto PaymentTerm { get; set; }
    }
}
