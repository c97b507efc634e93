namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains CTC Declaration Tad report details.
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class GetCtcDeclarationTadReportRequest
    {
        /// <summary>
        /// Gets or Sets Local reference number
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string LocalReferenceNumber { get; set; }

        /// <summary>
        /// Gets or Sets Trader Reference
        /// </summary>
        [ProtoBuf.ProtoMember(20)]
        [System.Runtime.Serialization.DataMember]
        public string TraderReference { get; set; }
    }
}
