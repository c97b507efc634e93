/*
 * Aggregates a declaration's tax picture: header-level payment lines, per-item duty and VAT, an
 * overall status, deferment details and a nullable flag. Both list members start empty in the
 * constructor, while the single nested objects stay null until set.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using ProtoBuf;


namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
	[DataContract]
	[ProtoContract]
	public class CdsTaxDetailsDto
	{
		[DataMember(Order = 10)]
		[ProtoMember(10)]
		public Guid CdsTaxDetailsId { get; set; }

		/// <summary>
		/// Numbers 12, 14 and 16 sit between the existing 10 and 20; protobuf field numbers above
		/// 15 need a two-byte key, so 12 and 14 stay one byte.
		/// </summary>
		[DataMember(Order = 12)]
		[ProtoMember(12)]
		public IList<CdsHeaderLevelTaxDto> HeaderLevelTax { get; set; }

		[DataMember(Order = 14)]
		[ProtoMember(14)]
		public IList<CdsItemLevelTaxDto> ItemLevelTax { get; set; }

		[DataMember(Order = 16)]
		[ProtoMember(16)]
		public CdsTaxStatusDto TaxStatus { get; set; }

		[DataMember(Order = 20)]
		[ProtoMember(20)]
		public CdsDefermentDetailsDto DefermentDetails { get; set; }

		/// <summary>
		/// Three states: null means not stated, which protobuf-net omits from the wire, and is
		/// distinct from false.
		/// </summary>
		[DataMember(Order = 30)]
		[ProtoMember(30)]
		public bool? IsPva { get; set; }


		/// <summary>
		/// Only the two lists are created here; TaxStatus and DefermentDetails remain null.
		/// </summary>
		public CdsTaxDetailsDto()
		{
			HeaderLevelTax = new List<CdsHeaderLevelTaxDto>();
			ItemLevelTax = new List<CdsItemLevelTaxDto>();
		}
	}
}
