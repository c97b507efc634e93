/*
 * Holds one seal's identification number and its position in a list, serializable by
 * DataContractSerializer and protobuf-net with matching member numbers.
 */
using System;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsDeclarationSealDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsDeclarationSealId { get; set; }

		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public string IdentificationNumber { get; set; }

		[DataMember(Order = 30)]
		[ProtoMember(30)]
		public int Order { get; set; }
	}
}
