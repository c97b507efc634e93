/*
 * Request message naming a declaration by Guid; an unset DeclarationId carries the default
 * Guid.Empty.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[ProtoContract]
	public class GetAgentInventoryLinkedToDeclarationRequest
	{
		[DataMember (Order = 10)]
		[ProtoMember (10)]
		public Guid DeclarationId { get; set; }
	}
}
