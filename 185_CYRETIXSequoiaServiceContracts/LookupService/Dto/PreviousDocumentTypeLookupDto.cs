using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the PreviousDocumentType generic lookup entity
    /// <summary>
    [ProtoContract]
    public class PreviousDocumentTypeLookupDto
    {
        /// <summary>
        /// The id of the PreviousDocumentType lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public Guid Id { get; set; }

        /// <summary>
        /// PreviousDocumentType lookup item Description
        /// </summary>
        [DataMember]
        [ProtoMember(2)]
        public string Description { get; set; }

        /// <summary>
        /// PreviousDocumentType lookup item Code
        /// </summary>
        [DataMember]
        [ProtoMember(3)]
        public string Code { get; set; }
    }
}
