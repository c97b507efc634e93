/*
 * Identifies one earlier document that a declaration item's PreviousDocuments list refers to. It
 * uses category, type, reference and identifier strings plus an integer Order.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsPreviousDocumentDto
    {
        [DataMember]
        [ProtoMember( 10 )]
        public Guid CdsPreviousDocumentId { get; set; }

        [DataMember]
        [ProtoMember( 20 )]
        public string Category { get; set; }

        [DataMember]
        [ProtoMember( 30 )]
        public string Type { get; set; }

        [DataMember]
        [ProtoMember( 40 )]
        public string Reference { get; set; }

        [DataMember]
        [ProtoMember( 50 )]
        public string Identifier { get; set; }

        /// <summary>
        /// Order is not enforced to be unique or contiguous within a list; it is 0 when unset.
        /// </summary>
        [DataMember]
        [ProtoMember( 60 )]
        public int Order { get; set; }
    }
}
