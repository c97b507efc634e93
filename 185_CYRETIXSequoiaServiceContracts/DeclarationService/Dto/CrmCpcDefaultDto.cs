/*
 * Serializable both through DataContract and through protobuf-net. The ProtoMember numbers are the
 * wire tags, so they must stay unique and unchanged for existing clients to keep reading the data.
 */
using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    /// <summary>
    /// Data transfer object representing an CRM CPC default record.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CrmCpcDefaultDto
    {
        [DataMember]
        [ProtoMember(10)]
        public Guid CrmCpcDefaultId { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public Guid AccountId { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public String CpcCode { get; set; }

        /// <summary>
        /// A nested lookup DTO, serialized as a sub-message under tag 40.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public QuasalixSupervisingOfficeLookupDto QuasalixSupervisingOffice { get; set; }
    }
}
