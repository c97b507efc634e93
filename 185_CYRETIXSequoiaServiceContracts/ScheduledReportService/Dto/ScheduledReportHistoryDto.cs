/*
 * Records one run of a scheduled report: its owner, its report type, the search criteria name, a
 * start and optional end time, and the resulting status. GetScheduledReportHistoryResponse carries
 * a list of these.
 */
using System;
using System.Runtime.Serialization;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Common.Domain.Events;
using ProtoBuf;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Dto
{
    [DataContract, ProtoContract]
    public class ScheduledReportHistoryDto
    {
        #region Constructor
        /// <summary>
        /// The empty constructor sets no defaults, so every member starts at its type's default
        /// value.
        /// </summary>
        public ScheduledReportHistoryDto()
        {
            
        }
        #endregion Constructor

        #region Properties

        [DataMember, ProtoMember(10)]
        public Guid ScheduledReportHistoryId { get; set; }

        [DataMember, ProtoMember(20)]
        public EntityIdentifierDto ScheduledReportHistoryIdentifier { get; set; }
       
        [DataMember, ProtoMember(30)]
        public Guid UserId { get; set; }

        [DataMember, ProtoMember(40)]
        public DateTime StartDateTime { get; set; }

        /// <summary>
        /// Nullable while a run has no end time recorded, whereas StartDateTime always has a value.
        /// </summary>
        [DataMember, ProtoMember(50)]
        public DateTime? EndDateTime { get; set; }

        [DataMember, ProtoMember(60)]
        public string ReportType { get; set; }

        [DataMember, ProtoMember(70)]
        public string SearchCriteriaName { get; set; }

        /// <summary>
        /// Tag 90 follows 70, with no member using 80.
        /// </summary>
        [DataMember, ProtoMember(90)]
        public ReportStatusEnum ReportStatus { get; set; }
             
        #endregion Properties  
    }
}
