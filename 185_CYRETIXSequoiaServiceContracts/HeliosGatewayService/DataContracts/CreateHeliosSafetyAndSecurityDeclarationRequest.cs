namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains the safety and security declaration to create
    /// </summary>
    [ProtoBuf.ProtoContract]
    public class CreateHeliosSafetyAndSecurityDeclarationRequest
    {
        /// <summary>
        /// The Create Safety And Security declaration
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string DeclarationToSave { get; set; }
    }
}
