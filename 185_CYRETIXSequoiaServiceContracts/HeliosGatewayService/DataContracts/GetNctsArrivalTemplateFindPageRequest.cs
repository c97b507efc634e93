namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains details of Ncts Arrival template request
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class GetNctsArrivalTemplateFindPageRequest
    {
        /// <summary>
        /// The helios query details
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string HeliosQueryDetails { get; set; }
    }
}
