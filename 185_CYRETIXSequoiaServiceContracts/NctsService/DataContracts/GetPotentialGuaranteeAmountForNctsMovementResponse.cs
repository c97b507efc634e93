/*
 * Response contract that returns a nullable decimal amount, so an absent amount is distinct from
 * zero.
 */
namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using Events.Dto;
    using System.Runtime.Serialization;
    using ProtoBuf;
    [DataContract]
    [ProtoContract]
    public class GetPotentialGuaranteeAmountForNctsMovementResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public decimal? PotentialGuaranteeAmount { get; set; }
    }
}
