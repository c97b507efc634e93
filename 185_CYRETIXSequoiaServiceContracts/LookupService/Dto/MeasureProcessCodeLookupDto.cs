using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the Measure Process Code generic lookup entity
    /// <summary>
    [ProtoContract]
    public class MeasureProcessCodeLookupDto
    {
        /// <summary>
        /// The id of the Measure Process Code lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// Measure Process Code lookup item Code
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        /// <summary>
        /// Measure Process Code lookup item Description
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }
    }
}
