/*
 * Response returning entity identifiers in AssociatedJobIdentifiers at protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetEntitiesRelatedToJobResponse
    {
        /// <summary>
        /// The constructor supplies an empty list so callers building the response can append to it
        /// directly.
        /// </summary>
        public GetEntitiesRelatedToJobResponse()
        {
            AssociatedJobIdentifiers = new List<EntityIdentifierDto>();
        }

        [DataMember, ProtoMember(10)]
        public IList<EntityIdentifierDto> AssociatedJobIdentifiers { get; set; }
    }
}
