/*
 * Protobuf-tagged request naming one agent inventory record by its Guid primary key.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts
{
    [ProtoContract]
    public class GetAgentInventoryByPrimaryKeyRequest
    {
        [ProtoMember(10), DataMember]
        public Guid AgentInventoryId { get; set; }
    }
}
