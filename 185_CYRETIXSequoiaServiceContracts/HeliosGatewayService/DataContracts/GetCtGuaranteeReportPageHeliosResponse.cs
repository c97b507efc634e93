namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// GenerateCtGuarenteeReportResponse
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class GenerateCtGuarenteeReportResponse
    {
        /// <summary>
        /// Gets or sets the HELIOS CT guarantee report response
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string HeliosCtGuarenteeReportResponse { get; set; }
    }
}
