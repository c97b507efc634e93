/*
 * Reply listing every Cds declaration identifier linked to a job.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class GetCdsDeclarationsLinkedToJobResponse
    {
        [DataMember]
        [ProtoMember(10)]
        public IList<EntityIdentifierDto> DeclarationIdentifiers { get; set; }

        public GetCdsDeclarationsLinkedToJobResponse()
        {
            // Starting with an empty list lets code build the reply with Add and gives an empty
            // list, not null, when nothing is added.
            this.DeclarationIdentifiers = new List<EntityIdentifierDto>();
        }
    }
}
