using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the TaxType generic lookup entity
    /// <summary>
    [ProtoContract]
    public class TaxTypeLookupDto
    {
        /// <summary>
        /// The id of the TaxType lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// TaxType lookup item Code
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        /// <summary>
        /// TaxType lookup item Description
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }

        /// <summary>
        /// TaxType lookup item IsImport
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public bool IsImport { get; set; }

        /// <summary>
        /// TaxType lookup item IsExport
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public bool IsExport { get; set; }
    }
}
