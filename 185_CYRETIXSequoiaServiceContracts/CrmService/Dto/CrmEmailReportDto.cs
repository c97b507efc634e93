/*
 * Defines the data contract for an email report: its recipients, subject and the report types
 * attached to it.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Dto
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class CrmEmailReportDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CrmEmailReportId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string EmailTo { get; set; }

        /// <summary>
        /// CarbonCopy and BlindCarbonCopy are single strings. Nothing here splits them or checks
        /// their format.
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string CarbonCopy { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string BlindCarbonCopy { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string Subject { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public IList<ReportTypeDto> AssociatedReports { get; set; }

        /// <summary>
        /// Starts AssociatedReports as an empty list so reports can be added without a null check.
        /// </summary>
        public CrmEmailReportDto()
        {
            AssociatedReports = new List<ReportTypeDto>();
        }
    }
}
