using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Dto
{
    /// <summary>
    /// A Dto representing the NCTS ProducedDocumentCode generic lookup entity
    /// <summary>
    [DataContract]
    [ProtoContract]
    public class NctsProducedDocumentCodeLookupDto
    {
        /// <summary>
        /// The id of the NCTS ProducedDocumentCode lookup entity
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public Guid Id { get; set; }

        /// <summary>
        /// NCTS ProducedDocumentCode lookup item Code
        /// </summary>
        [DataMember]
        [ProtoMember(30)]
        public string Code { get; set; }

        /// <summary>
        /// NCTS ProducedDocumentCode lookup item Description
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public string Description { get; set; }

        /// <summary>
        /// The Modified date of the ProducedDocumentCode
        /// </summary>
        [DataMember]
        [ProtoMember(50)]
        public DateTime ModifiedOn { get; set; }
    }
}
