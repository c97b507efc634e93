namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains AmendHeliosSafetyAndSecurityDeclarationRequest declaration
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class AmendHeliosSafetyAndSecurityDeclarationRequest
    {
        /// <summary>
        /// Gets/sets the Declaration
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string Declaration { get; set; }
    }
}
