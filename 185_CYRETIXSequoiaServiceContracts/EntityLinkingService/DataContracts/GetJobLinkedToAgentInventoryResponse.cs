/*
 * Response message returning the job as a plain string reference, not as an entity identifier.
 */
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class GetJobLinkedToAgentInventoryResponse
	{
		[DataMember (Order = 10)]
		[ProtoMember (10)]
		public string JobReference { get; set; }
	}
}
