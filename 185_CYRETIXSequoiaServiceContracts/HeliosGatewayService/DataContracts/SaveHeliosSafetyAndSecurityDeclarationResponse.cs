namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains the response for saved helios declaration
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class SaveHeliosSafetyAndSecurityDeclarationResponse
    {
        /// <summary>
        /// Response response
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string ResponseContent { get; set; }
    }
}
