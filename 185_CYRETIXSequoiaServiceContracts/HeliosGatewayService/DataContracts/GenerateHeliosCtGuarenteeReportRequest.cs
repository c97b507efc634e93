namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains the query to generate a Ct guarantee report
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class GenerateHeliosCtGuarenteeReportRequest
    {
        /// <summary>
        /// Gets or sets the HELIOS CT guarantee report query
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string HeliosCtGuarenteeReportsQuery { get; set; }
    }
}
