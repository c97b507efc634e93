namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains find safety and security page response
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class GetFindSafetyAndSecurityPageResponse
    {
        /// <summary>
        /// The safety and security page response content
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string SafetyAndSecurityPageResponseContent { get; set; }
    }
}
