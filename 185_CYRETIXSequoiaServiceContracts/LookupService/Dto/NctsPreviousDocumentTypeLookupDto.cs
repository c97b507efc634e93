using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the NCTS PreviousDocumentType generic lookup entity
    /// <summary>
    [DataContract]
    [ProtoContract]
    public class NctsPreviousDocumentTypeLookupDto
    {
        /// <summary>
        /// The id of the NCTS PreviousDocumentType lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// NCTS PreviousDocumentType lookup item Code
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Code { get; set; }
    }
}
