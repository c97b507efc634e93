namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    using System;

    /// <summary>
    /// Contains CT guarantee report Id for cancelling report
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class CancelCtGuaranteeReportRequest
    {
        /// <summary>
        /// Report Id
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public Guid ReportId { get; set; }
    }
}
