namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains details of Safety And Security page details
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class GetFindSafetyAndSecurityPageRequest
    {
        /// <summary>
        /// The helios query details
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string HeliosQueryDetails { get; set; }
    }
}
