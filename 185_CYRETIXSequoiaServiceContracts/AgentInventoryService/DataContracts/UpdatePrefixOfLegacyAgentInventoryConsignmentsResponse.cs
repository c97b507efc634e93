/*
 * Empty reply type for UpdatePrefixOfLegacyAgentInventoryConsignments, carrying no fields.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.DataContracts
{
    [DataContract, ProtoContract]
    public class UpdatePrefixOfLegacyAgentInventoryConsignmentsResponse
    {
    }
}
