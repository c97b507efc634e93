/*
 * Maps a numeric representation code to its description, serializable through DataContract and
 * protobuf-net.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsRepresentationDto
    {
        [DataMember]
        [ProtoMember( 10 )]
        public Guid CdsRepresentationId { get; set; }

        /// <summary>
        /// Code is an int, not a string, so it cannot carry leading zeros.
        /// </summary>
        [DataMember]
        [ProtoMember( 20 )]
        public int Code { get; set; }

        [DataMember]
        [ProtoMember( 30 )]
        public string Description { get; set; }
    }
}
