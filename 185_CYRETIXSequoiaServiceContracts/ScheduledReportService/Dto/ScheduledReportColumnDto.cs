/*
 * Describes one column a scheduled report can include, by identifier, name and position.
 */
using System;
using System.Runtime.Serialization;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Common.Domain.Events;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Dto
{
    [DataContract, ProtoContract]
    public class ScheduledReportColumnDto
    {
        #region Properties

        [DataMember, ProtoMember(10)]
        public Guid ScheduledReportColumnId { get; set; }

        [DataMember, ProtoMember(20)]
        public string Name { get; set; }

        /// <summary>
        /// Position of the column among a report's selected columns; nothing here enforces
        /// uniqueness or a starting value.
        /// </summary>
        [DataMember, ProtoMember(30)]
        public int Order { get; set; }
        
        #endregion Properties  
    }
}
