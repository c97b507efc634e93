/*
 * Serializable party record used for a declaration's consignee, consignor and declarant, with an
 * optional account id and EORI and name strings.
 */
using System;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
	[DataContract, ProtoContract]
	public class DeclarationPartyDto
	{
		[DataMember, ProtoMember(10)]
		public Guid PartyId { get; set; }

		[DataMember, ProtoMember(20)]
		public Guid? AccountId { get; set; }

		[DataMember, ProtoMember(30)]
		public string Eori { get; set; }

		[DataMember, ProtoMember(40)]
		public string Name { get; set; }
	}
}
