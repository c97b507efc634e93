/*
 * Describes one saved search a user can reuse, pairing a query definition key and a display name
 * with the query itself.
 */
using System;
using System.Runtime.Serialization;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using CYRETIX.Sequoia.Common.Domain.Events;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.CommonDto.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.ScheduledReportService.Dto
{
    [DataContract, ProtoContract]
    public class SavedSearchCriteriaDto
    {
        #region Properties

        /// <summary>
        /// Tag 5 puts the identifier ahead of the other members, which start at 10.
        /// </summary>
        [DataMember, ProtoMember(5)]
        public Guid SavedSearchCriteriaId { get; set; }

        [DataMember, ProtoMember(10)]
        public string QueryDefinitionKey { get; set; }

        [DataMember, ProtoMember(20)]
        public string Name { get; set; }

        [DataMember, ProtoMember(30)]
        public SequoiaQueryDto SearchCriteriaQuery { get; set; }

        /// <summary>
        /// Nullable, so a criteria record may have no owning user.
        /// </summary>
        [DataMember, ProtoMember(40)]
        public Guid? UserId { get; set; }      

        #endregion Properties  
    }
}
