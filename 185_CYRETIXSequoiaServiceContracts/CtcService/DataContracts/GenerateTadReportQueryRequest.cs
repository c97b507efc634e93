namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Request containing a DTO representation of a ctc movement TAD report generation request
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GenerateTadReportRequest
    {
        /// <summary>
        /// Gets or sets the Trader reference number of the movement associated to the TAD report
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string TraderReference { get; set; }

        /// <summary>
        /// Gets or sets the local reference number of the declartion associated to the TAD report
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string LocalReferenceNumber { get; set; }
    }
}
