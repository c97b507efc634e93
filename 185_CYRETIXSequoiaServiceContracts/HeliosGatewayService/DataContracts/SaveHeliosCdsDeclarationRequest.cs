namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains details for saving helios declaration
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class SaveHeliosCdsDeclarationRequest
    {
        /// <summary>
        /// The declaration to be saved
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string DeclarationToSave { get; set; }

        /// <summary>
        /// The local reference number
        /// </summary>
        [ProtoBuf.ProtoMember(20)]
        [System.Runtime.Serialization.DataMember]
        public string LocalReferenceNumber { get; set; }
    }
}
