/*
 * Describes one scheduled report: who owns it, which columns it outputs, when and how often it
 * runs, and whether the result is compressed, written to the file system or emailed.
 * GetScheduledReportsResponse returns lists of it and SaveScheduledReportsRequest sends them back.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Common.Domain.Events;
using ProtoBuf;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Dto
{
    [DataContract, ProtoContract]
    public class ScheduledReportDto
    {
        #region Constructor
        public ScheduledReportDto()
        {
            // Starting empty means a new report has no columns selected until the caller adds
            // them.
            SelectedColumns = new List<ScheduledReportColumnDto>();
        }
        #endregion Constructor

        #region Properties

        [DataMember, ProtoMember(10)]
        public Guid ScheduledReportId { get; set; }

        [DataMember, ProtoMember(25)]
        public string ScheduledReportType { get; set; }

        [DataMember, ProtoMember(30)]
        public EntityIdentifierDto SearchCriteriaUserIdentifier { get; set; }

        [DataMember, ProtoMember(35)]
        public Guid UserId { get; set; }

        [DataMember, ProtoMember(40)]
        public IList<ScheduledReportColumnDto> SelectedColumns { get; set; }       

        [DataMember, ProtoMember(140)]
        public string EmailRecipients { get; set; }

        [DataMember, ProtoMember(150)]
        public string EmailSubject { get; set; }

        [DataMember, ProtoMember(160)]
        public string EmailBody { get; set; }

        [DataMember, ProtoMember(170)]
        public string Filename { get; set; }      
          
        [DataMember, ProtoMember(180)]
        public DateTime? StartDate { get; set; }

        /// <summary>
        /// Frequency is an enum and DayOfMonth a nullable int, so a schedule that needs no day of
        /// month can leave it null.
        /// </summary>
        [DataMember, ProtoMember(190)]
        public ReportFrequencyEnum Frequency { get; set; }

        [DataMember, ProtoMember(210)]
        public int? DayOfMonth { get; set; }

        [DataMember, ProtoMember(230)]
        public DateTime? ExpiryDate { get; set; }

        /// <summary>
        /// Three independent flags with no rule here that any of them be set, so a report with all
        /// three false is representable.
        /// </summary>
        [DataMember, ProtoMember(240)]
        public Boolean CompressFile { get; set; }

        [DataMember, ProtoMember(250)]
        public Boolean OutputToFileSystem { get; set; }

        [DataMember, ProtoMember(260)]
        public Boolean SendAsEmail { get; set; }

        #endregion Properties  
    }
}
