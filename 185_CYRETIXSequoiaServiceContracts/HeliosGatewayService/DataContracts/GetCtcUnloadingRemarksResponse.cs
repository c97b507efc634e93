namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains helios unloading remarks
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class GetCtcUnloadingRemarksResponse
    {
        /// <summary>
        /// The Helios unloading remarks response.
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string HeliosUnloadingRemarksResponse { get; set; }
    }
}
