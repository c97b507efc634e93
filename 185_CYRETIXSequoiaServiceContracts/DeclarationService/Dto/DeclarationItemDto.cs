/*
 * Carries one declaration line item over the service, and can be serialized by both
 * DataContractSerializer and protobuf-net. It links back to its header through DeclarationId. It
 * holds its own tax lines, documents and AI statements as child lists, which the constructor
 * creates empty.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
	[DataContract, ProtoContract]
	public class DeclarationItemDto
	{
		[DataMember, ProtoMember(5)]
		public Guid ItemId { get; set; }

		[DataMember, ProtoMember(10)]
		public string TaricCommodityCode { get; set; }

		[DataMember, ProtoMember(15)]
		public string CustomsProcedureCode { get; set; }

		/// <summary>
		/// ItemNumber is a plain int, so an unset value arrives as 0. Nothing here checks it
		/// against the numbers of other items.
		/// </summary>
		[DataMember, ProtoMember(20)]
		public int ItemNumber { get; set; }

		[DataMember, ProtoMember(25)]
		public decimal? ItemPrice { get; set; }

		[DataMember, ProtoMember(30)]
		public Guid? OriginCountryId { get; set; }

		[DataMember, ProtoMember(35)]
		public Guid? PreferenceCodeId { get; set; }

		[DataMember, ProtoMember(40)]
		public string QuotaOrderNumber { get; set; }

		[DataMember, ProtoMember(45)]
		public decimal? StatisticalValue { get; set; }

		[DataMember, ProtoMember(50)]
		public decimal? SupplementaryUnits { get; set; }

		[DataMember, ProtoMember(55)]
		public decimal? ThirdQuantity { get; set; }

		[DataMember, ProtoMember(60)]
		public ItemResponseDto ItemResponse { get; set; }

		/// <summary>
		/// Back-reference to the owning declaration. DeclarationHeaderDto also lists item ids, so
		/// both sides must agree for a header and its items to match.
		/// </summary>
		[DataMember, ProtoMember(65)]
		public Guid DeclarationId { get; set; }

		[DataMember, ProtoMember(70)]
		public decimal? NetMass { get; set; }

		[DataMember, ProtoMember(75)]
		public Guid? DispatchCountryId { get; set; }

		[DataMember, ProtoMember(80)]
		public Guid? DestinationCountryId { get; set; }

		[DataMember, ProtoMember(85)]
		public string UnDangerousGoods { get; set; }

		[DataMember, ProtoMember(90)]
		public string AdditionalCode { get; set; }

		[DataMember, ProtoMember(95)]
		public string Description { get; set; }

		[DataMember, ProtoMember(100)]
		public string ValuationMethodCode { get; set; }

		/// <summary>
		/// From here on, tags step by ten instead of five; only their uniqueness matters.
		/// </summary>
		[DataMember, ProtoMember(110)]
		public string ValuationAdjustmentCode { get; set; }

		[DataMember, ProtoMember(120)]
		public decimal? ValuationAdjustmentPercentage { get; set; }

		[DataMember, ProtoMember(130)]
		public decimal? GrossMass { get; set; }

		[DataMember, ProtoMember(140)]
		public IList<DeclarationTaxLineDto> TaxLines { get; set; }

		[DataMember, ProtoMember(150)]
		public IList<DeclarationDocumentDto> Documents { get; set; }

		[DataMember, ProtoMember(160)]
		public IList<DeclarationAiStatementDto> AiStatements { get; set; }

		/// <summary>
		/// Empty lists let protobuf-net round-trip an item with no tax lines, documents or
		/// statements as empty rather than null. DataContractSerializer skips constructors, so
		/// these lists can be null after it deserializes.
		/// </summary>
		public DeclarationItemDto()
		{
			TaxLines = new List<DeclarationTaxLineDto>();
			Documents = new List<DeclarationDocumentDto>();
			AiStatements = new List<DeclarationAiStatementDto>();
		}
	}
}
