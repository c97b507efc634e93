namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains the response for creating a safety and security declaration
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class CreateHeliosSafetyAndSecurityDeclarationResponse
    {
        /// <summary>
        /// Response Content
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string ResponseContent { get; set; }
    }
}
