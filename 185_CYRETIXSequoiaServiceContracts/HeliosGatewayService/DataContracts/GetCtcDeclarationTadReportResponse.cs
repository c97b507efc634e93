namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.DataContracts
{
    /// <summary>
    /// Contains CTC Declaration Tad report.
    /// </summary>
    [ProtoBuf.ProtoContract]
    [System.Runtime.Serialization.DataContract]
    public class GetCtcDeclarationTadReportResponse
    {
        /// <summary>
        /// Gets or Sets serialized Ctc declaration tad report response
        /// </summary>
        [ProtoBuf.ProtoMember(10)]
        [System.Runtime.Serialization.DataMember]
        public string SerialisedCtcDeclarationTadReport { get; set; }
    }
}
