namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using global::ProtoBuf;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    /// <summary>
    /// The data contract defining the GetEmailableReportTypes response.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class GetEmailableReportTypesResponse
    {
        /// <summary>
        /// Gets or sets the report Types defined in crm that can be emailable
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<ReportTypeDto> ReportTypes { get; set; }
    }
}
