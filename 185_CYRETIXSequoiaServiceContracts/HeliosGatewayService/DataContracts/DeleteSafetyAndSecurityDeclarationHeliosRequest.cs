namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains safety and security declaration local reference number
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class DeleteSafetyAndSecurityDeclarationHeliosRequest
    {
        /// <summary>
        /// The local reference number
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string LocalReferenceNumber { get; set; }
    }
}
