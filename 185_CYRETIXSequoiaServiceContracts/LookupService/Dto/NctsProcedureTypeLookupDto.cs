using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the NCTS ProcedureType generic lookup entity
    /// <summary>
    [DataContract]
    [ProtoContract]
    public class NctsProcedureTypeLookupDto
    {
        /// <summary>
        /// The id of the NCTS ProcedureType lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// NCTS ProcedureType lookup item Description
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }
    }
}
