/*
 * Describes a goods location for declarations. It holds free text and code strings, a country and
 * a default shed taken from the lookup service DTOs, and a flag marking the default entry. It is
 * serialized with matching DataContract order and protobuf tag numbers.
 */
using System;
using System.Runtime.Serialization;

using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsGoodsLocationDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsGoodsLocationId { get; set; }

		/// <summary>
		/// No member uses number 20; numbers must be unique but need not be consecutive, and
		/// reusing 20 for a different type would clash with any data already written under it.
		/// </summary>
		[DataMember(Order = 30)]
		[ProtoMember(30)]
		public string Description { get; set; }

		/// <summary>
		/// Both this and DefaultShed are nested lookup DTOs that remain null unless they are
		/// assigned.
		/// </summary>
		[DataMember(Order = 40)]
		[ProtoMember(40)]
		public CountryLookupDto GoodsLocationCountry { get; set; }

		[DataMember(Order = 50)]
		[ProtoMember(50)]
		public string GoodsLocationType { get; set; }

		[DataMember(Order = 60)]
		[ProtoMember(60)]
		public string GoodsLocationQualifier { get; set; }

		[DataMember(Order = 70)]
		[ProtoMember(70)]
		public string GoodsLocation { get; set; }

		[DataMember(Order = 80)]
		[ProtoMember(80)]
		public ShedLookupDto DefaultShed { get; set; }

		[DataMember(Order = 90)]
		[ProtoMember(90)]
		public bool IsDefault { get; set; }

		[DataMember(Order = 100)]
		[ProtoMember(100)]
		public string GoodsLocationIdentifier { get; set; }
	}
}
