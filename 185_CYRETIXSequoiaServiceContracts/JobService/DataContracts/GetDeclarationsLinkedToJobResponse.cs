/*
 * Response carrying the declaration identifiers as a list at protobuf tag 10.
 */
namespace CYRETIX.Sequoia.Service.Contracts.JobService.DataContracts
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
    using ProtoBuf;

    [DataContract]
    [ProtoContract]
    public class GetDeclarationsLinkedToJobResponse
    {
        /// <summary>
        /// Starts the list empty, so a response built through this constructor holds an empty list
        /// rather than null when nothing is added.
        /// </summary>
        public GetDeclarationsLinkedToJobResponse()
        {
            DeclarationIdentifiers = new List<EntityIdentifierDto>();
        }

        [DataMember, ProtoMember(10)]
        public IList<EntityIdentifierDto> DeclarationIdentifiers { get; set; }
    }
}
