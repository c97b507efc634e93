namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains helios Cds declaration request
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class GetCdsDeclarationByLrnRequest
    {
        /// <summary>
        /// The local reference number of the helios Cds declaration
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string LocalReferenceNumber { get; set; }
    }
}
