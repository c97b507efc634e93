namespace CYRETIX.Sequoia.Service.Contracts.CrmService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.CrmService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using global::ProtoBuf;

    /// <summary>
    /// Data contract defining the SaveEmailReports request.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class SaveEmailReportsRequest
    {
        /// <summary>
        /// Gets or sets the reports that are being saved.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public IList<CrmEmailReportDto> EmailReports { get; set; }

        /// <summary>
        /// Gets or sets the unique reference for the associated account
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public EntityIdentifierDto AssociatedAccountIdentifier { get; set; }
    }
}
