/*
 * Request message linking an agent inventory to a job header by Guid; the inventory is tag 10, the
 * job 20.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class LinkAgentInventoryToJobRequest
	{
		[DataMember (Order = 10)]
		[ProtoMember (10)]
		public Guid AgentInventoryId { get; set; }

		[DataMember (Order = 20)]
		[ProtoMember (20)]
		public Guid JobHeaderId { get; set; }
	}
}
