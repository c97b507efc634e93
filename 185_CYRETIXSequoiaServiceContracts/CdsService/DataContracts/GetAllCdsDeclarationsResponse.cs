/*
 * Response that lists declarations only by their entity identifiers, not as full declaration
 * records.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetAllCdsDeclarationsResponse
    {
        public GetAllCdsDeclarationsResponse()
        {
            // Starting with an empty list means a response with no declarations still gives
            // callers a list to iterate rather than null.
            Declarations = new List<EntityIdentifierDto>();
        }

        /// <summary>
        /// Protobuf field number 10; both sides must agree on this number, so changing it breaks
        /// existing peers.
        /// </summary>
        [ProtoMember(10)]
        [DataMember]
        public List<EntityIdentifierDto> Declarations { get; set; }
    }
}
