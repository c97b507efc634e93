namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains the information necessary to delete CTC unloading remarks
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class DeleteCtcUnloadingRemarksRequest
    {
        /// <summary>
        /// The trader reference number
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string TraderReferenceNumber { get; set; }

        /// <summary>
        /// The movement reference number
        /// </summary>
        [ProtoBuf.ProtoMember(20)]
        [System.Runtime.Serialization.DataMember]
        public string MovementReferenceNumber { get; set; }
    }
}
