using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the ICS Code generic lookup entity
    /// <summary>
    [ProtoContract]
    public class IcsCodeLookupDto
    {
        /// <summary>
        /// The id of the ICS Code lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// ICS Code lookup Code
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        /// <summary>
        /// ICS Code lookup Description
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }
    }
}
