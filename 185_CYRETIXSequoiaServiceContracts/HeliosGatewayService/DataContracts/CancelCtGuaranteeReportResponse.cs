namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains the response for cancelling a CT guarantee report
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class CancelCtGuaranteeReportResponse
    {
        /// <summary>
        /// Response for Cancel CT Guarantee report
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string ResponseContent { get; set; }
    }
}
