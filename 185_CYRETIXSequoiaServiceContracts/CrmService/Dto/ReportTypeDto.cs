/*
 * Defines the data contract for a report type, identified by a Guid and described by a code, a
 * name and a display name.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Dto
{
    using System;
    using System.Runtime.Serialization;

    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class ReportTypeDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid ReportTypeId { get; set; }

        /// <summary>
        /// Code, Name and DisplayName are separate strings with no rule linking them here.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string Name { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string DisplayName { get; set; }
    }
}
