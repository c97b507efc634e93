/*
 * Maps an integer transport type to its description; its layout and tags mirror
 * CdsTransportModeDto.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsTransportTypeDto
    {
        /// <summary>
        /// Tag 1 on the identifier must stay fixed, like every other tag here.
        /// </summary>
        [DataMember]
        [ProtoMember( 1 )]
        public Guid CdsTransportTypeId { get; set; }

        [DataMember]
        [ProtoMember( 10 )]
        public int Type { get; set; }

        [DataMember]
        [ProtoMember( 20 )]
        public string Description { get; set; }
    }
}
