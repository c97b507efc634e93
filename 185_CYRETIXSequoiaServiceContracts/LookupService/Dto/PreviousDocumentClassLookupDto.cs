using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the PreviousDocumentClass generic lookup entity
    /// <summary>
    [ProtoContract]
    public class PreviousDocumentClassLookupDto
    {
        /// <summary>
        /// The id of the PreviousDocumentClass lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(1)]
        public Guid Id { get; set; }

        /// <summary>
        /// PreviousDocumentClass lookup item Description
        /// </summary>
        [DataMember]
        [ProtoMember(2)]
        public string Description { get; set; }

        /// <summary>
        /// PreviousDocumentClass lookup item Code
        /// </summary>
        [DataMember]
        [ProtoMember(3)]
        public string Code { get; set; }
    }
}
