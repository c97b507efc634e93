namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using global::ProtoBuf;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// Data contract defining the SaveEmailReports response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveEmailReportsResponse
    {
        /// <summary>
        /// Gets or sets the list of updated eMail reports.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CrmEmailReportDto> EmailReports { get; set; }
    }
}
