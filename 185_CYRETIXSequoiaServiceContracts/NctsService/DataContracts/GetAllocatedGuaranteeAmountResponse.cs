namespace CYRETIX.Sequoia.Service.Contracts.NctsService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Reply that carries one decimal amount. An instance that is never assigned holds 0.
    /// </summary>
    [DataContract]    
    [ProtoContract]
    public class GetAllocatedGuaranteeAmountResponse
    {
        [DataMember]    
        [ProtoMember(10)]
        public decimal AllocatedGuaranteeAmount { get; set; }
    }
}
