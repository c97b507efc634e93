namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains CTC declaration local reference number
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class DeleteHeliosCtcDeclarationRequest
    {
        /// <summary>
        /// The local reference number
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// The trader reference number
        /// </summary>
        [ProtoBuf.ProtoMember(20)]
        [System.Runtime.Serialization.DataMember]
        public string TraderReferenceNumber { get; set; }
    }
}
