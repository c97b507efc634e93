using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the NCTS DeclarationType generic lookup entity
    /// <summary>
    [DataContract]
    [ProtoContract]
    public class NctsDeclarationTypeLookupDto
    {
        /// <summary>
        /// The id of the NCTS DeclarationType lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// NCTS DeclarationType lookup item Code
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Code { get; set; }

        /// <summary>
        /// NCTS DeclarationType lookup item Description
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string Description { get; set; }
    }
}
