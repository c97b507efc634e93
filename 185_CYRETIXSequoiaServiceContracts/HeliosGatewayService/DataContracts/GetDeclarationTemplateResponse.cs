namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains declaration templates 
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class GetDeclarationTemplateResponse
    {
        /// <summary>
        /// The Helios declaration template.
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string HeliosDeclarationTemplateResponse { get; set; }
    }
}
