/*
 * Unlinks a job costing header from its parent, named only by the header's identifier; the parent
 * itself is not sent.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
    [DataContract]
    [ProtoContract]
    public class UnlinkJobCostingHeaderFromParentRequest
    {
        [DataMember]
        [ProtoMember(10)]
        public EntityIdentifierDto JobCostingHeaderIdentifier { get; set; }
    }
}
