/*
 * Request message removing a job's link to a declaration, naming only the declaration Guid.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class UnlinkJobFromDeclarationRequest
	{
		[DataMember (Order = 10)]
		[ProtoMember (10)]
		public Guid DeclarationId { get; set; }
	}
}
