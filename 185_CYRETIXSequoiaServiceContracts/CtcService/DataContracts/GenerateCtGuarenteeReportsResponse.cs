namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Common.Domain.Enum;
    using ProtoBuf;

    /// <summary>
    /// Response to Generate CT Guarantee Reports
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GenerateCtGuarenteeReportResponse
    {
        /// <summary>
        /// Gets or sets a the status code of the generated report
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public ReportStatusCode ReportStatusCode { get; set; }

        /// <summary>
        /// Gets or sets the date the report was generated at
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public DateTime? ReportGeneratedAt { get; set; }

        /// <summary>
        /// Gets or sets the id of the report
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public Guid ReportId { get; set; }
    }
}
