namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains helios Cds offline export declaration request
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class SaveHeliosCdsOfflineExportDeclarationRequest
    {
        /// <summary>
        /// The Cds offline export declaration
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string DeclarationToSave { get; set; }
    }
}
