using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the FEC instruction generic lookup entity
    /// <summary>
    [ProtoContract]
    public class FecInstructionLookupDto
    {
        /// <summary>
        /// The id of the FEC instruction lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// FEC Instruction Description
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Name { get; set; }

        /// <summary>
        /// FEC Code
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Code { get; set; }
    }
}
