namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains json Helios CTC Arrival response.
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class GetCtcArrivalResponse
    {
        /// <summary>
        /// Gets or sets The serialized Helios CTC Arrival response.
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string HeliosArrivalResponse { get; set; }
    }
}
