/*
 * Response contract holding a list of job identifiers.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using ProtoBuf;

using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetJobsLinkedToShipmentResponse
    {
        /// <summary>
        /// protobuf-net runs this constructor, so a message with no field 10 entries yields an
        /// empty list, not null.
        /// </summary>
        public GetJobsLinkedToShipmentResponse()
        {
            JobIdentifiers = new List<EntityIdentifierDto>();
        }

        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> JobIdentifiers { get; set; }
    }
}
