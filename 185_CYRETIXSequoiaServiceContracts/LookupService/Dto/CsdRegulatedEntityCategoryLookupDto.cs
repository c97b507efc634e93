using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the CSD Regulated Entity Category generic lookup entity
    /// <summary>
    [DataContract]
    [ProtoContract]
    public class CsdRegulatedEntityCategoryLookupDto
    {
        /// <summary>
        /// The id of the CSD Regulated Entity Category lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// CSD Regulated Entity Category lookup item Code
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        /// <summary>
        /// CSD Regulated Entity Category lookup item Description
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }
    }
}
