/*
 * Reply listing the declaration identifiers linked to a job.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [ProtoContract]
    [DataContract]
    public class GetDeclarationsLinkedToJobResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> DeclarationIdentifiers { get; set; }

        public GetDeclarationsLinkedToJobResponse()
        {
            // The constructor seeds an empty list so a reply built in code can Add identifiers at
            // once and reports no matches as an empty list.
            this.DeclarationIdentifiers = new List<EntityIdentifierDto>();
        }
    }
}
