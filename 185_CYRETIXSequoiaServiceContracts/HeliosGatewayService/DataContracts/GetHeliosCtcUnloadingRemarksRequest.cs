namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains criteria for Helios unloading remarks
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class GetHeliosCtcUnloadingRemarksRequest
    {
        /// <summary>
        /// The movement reference number.
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// The trader reference.
        /// </summary>
        [ProtoBuf.ProtoMember(20)]
        [System.Runtime.Serialization.DataMember]
        public string TraderReference { get; set; }
    }
}
