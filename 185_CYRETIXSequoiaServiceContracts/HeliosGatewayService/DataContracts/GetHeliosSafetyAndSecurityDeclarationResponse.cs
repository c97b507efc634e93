namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains the helios declaration
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class GetHeliosSafetyAndSecurityDeclarationResponse
    {
        /// <summary>
        /// The helios declaration
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string SafetyAndSecurityDeclaration { get; set; }
    }
}
