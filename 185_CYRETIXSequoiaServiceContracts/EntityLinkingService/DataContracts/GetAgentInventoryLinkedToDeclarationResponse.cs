/*
 * Response message returning the full agent inventory DTO linked to a declaration, rather than
 * only its identifier.
 */
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[ProtoContract]
	public class GetAgentInventoryLinkedToDeclarationResponse
	{
		[DataMember (Order = 10)]
		[ProtoMember (10)]
		public AgentInventoryDto AgentInventory { get; set; }
	}
}
