namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Request to create helios declaration template.
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class CreateHeliosDeclarationTemplateRequest
    {
        /// <summary>
        /// The declaration template to be saved.
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string DeclarationTemplate { get; set; }
    }
}
