namespace CYRETIX.Sequoia.Service.Contracts.CtcService.DataContracts
{
    using System;
    using System.Runtime.Serialization;
    using CommonDto.Dto;
    using ProtoBuf;

    /// <summary>
    /// Requests CtGuarantee Report
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetCtGuaranteeReportRequest
    {
        /// <summary>
        /// Gets or sets the id of the report
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid ReportId { get; set; }
    }
}
