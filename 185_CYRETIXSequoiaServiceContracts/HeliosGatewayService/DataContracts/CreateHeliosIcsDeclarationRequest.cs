namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains the Ics declaration to create
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class CreateHeliosIcsDeclarationRequest
    {
        /// <summary>
        /// The Create Ics declaration
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string DeclarationToSave { get; set; }
    }
}
