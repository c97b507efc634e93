/*
 * Request message linking a job header to a declaration, both by Guid, where an unset Guid is
 * Guid.Empty.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.EntityLinkingService.DataContracts
{
	[DataContract]
	[ProtoContract]
	public class LinkJobToDeclarationRequest
	{
		[DataMember (Order = 10)]
		[ProtoMember (10)]
		public Guid JobHeaderId { get; set; }

		[DataMember (Order = 20)]
		[ProtoMember (20)]
		public Guid DeclarationId { get; set; }
	}
}
