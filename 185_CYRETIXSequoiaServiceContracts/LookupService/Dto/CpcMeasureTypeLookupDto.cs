using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the CPC Measure Type generic lookup entity
    /// <summary>
    [ProtoContract]
    public class CpcMeasureTypeLookupDto
    {
        /// <summary>
        /// The id of the CPC Measure Type lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// CPC Measure Type lookup Code
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        /// <summary>
        /// CPC Measure Type lookup Description
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }
    }
}
