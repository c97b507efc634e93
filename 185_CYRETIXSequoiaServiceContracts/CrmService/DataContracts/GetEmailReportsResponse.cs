namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using global::ProtoBuf;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// The data contract defining the GetEmailReports response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetEmailReportsResponse
    {
        /// <summary>
        /// Gets or sets eMail Reports.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CrmEmailReportDto> EmailReports { get; set; }
    }
}
