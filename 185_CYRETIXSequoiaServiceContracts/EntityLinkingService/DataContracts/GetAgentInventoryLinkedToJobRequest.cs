/*
 * Request message that looks up agent inventory by a job's string reference.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[ProtoContract]
	[DataContract]
	public class GetAgentInventoryLinkedToJobRequest
	{
		[DataMember (Order = 10)]
		[ProtoMember (10)]
		public string JobReference { get; set; }
	}
}
