using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the TaxRate generic lookup entity
    /// <summary>
    [ProtoContract]
    public class TaxRateLookupDto
    {
        /// <summary>
        /// The id of the TaxRate lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// TaxRate lookup item Code
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public string Code { get; set; }

        /// <summary>
        /// TaxRate lookup item Description
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Description { get; set; }

        /// <summary>
        /// TaxRate lookup item if it's for import
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public bool IsImport { get; set; }

        /// <summary>
        /// TaxRate lookup item if it's for export
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public bool IsExport { get; set; }
    }
}
