/*
 * Maps an integer transport mode to its description.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    [DataContract]
    [ProtoContract]
    public class CdsTransportModeDto
    {
        /// <summary>
        /// The identifier uses tag 1 rather than 10, giving tags 1, 10 and 20. These numbers must
        /// stay fixed for the data to remain readable by peers.
        /// </summary>
        [DataMember]
        [ProtoMember( 1 )]
        public Guid CdsTransportModeId { get; set; }

        [DataMember]
        [ProtoMember( 10 )]
        public int Mode { get; set; }

        [DataMember]
        [ProtoMember( 20 )]
        public string Description { get; set; }
    }
}
