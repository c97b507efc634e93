/*
 * Describes a whole declaration header for transfer over the service, and can be serialized by
 * both DataContractSerializer and protobuf-net. Parties are embedded as DeclarationPartyDto
 * objects. The declaration's items are referenced only by id through DeclarationItemIds, and the
 * items themselves are carried by DeclarationItemDto, which points back through its DeclarationId.
 * Most fields are nullable ids or amounts, so null means not supplied rather than zero or
 * Guid.Empty. The constructor creates the three collections up front, so callers can add to them
 * without null checks.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using System.Runtime.Serialization;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
	[DataContract, ProtoContract]
	public class DeclarationHeaderDto
	{
		[DataMember, ProtoMember(5)]
		public Guid DeclarationId { get; set; }

		[DataMember, ProtoMember(10)]
		public Guid? DeclarationTypeId { get; set; }

		/// <summary>
		/// CreatedOn is not nullable, so an unset value travels as DateTime.MinValue rather than
		/// null.
		/// </summary>
		[DataMember, ProtoMember(15)]
		public DateTime CreatedOn { get; set; }

		[DataMember, ProtoMember(20)]
		public Guid? JobHeaderId { get; set; }

		[DataMember, ProtoMember(25)]
		public Guid SadHeaderId { get; set; }

		[DataMember, ProtoMember(30)]
		public Guid? InvoiceAmountCurrencyId { get; set; }

		[DataMember, ProtoMember(35)]
		public Guid? TransportModeAtBorderId { get; set; }

		[DataMember, ProtoMember(40)]
		public Guid? InlandTransportModeId { get; set; }

		[DataMember, ProtoMember(45)]
		public Guid? DeclarantRepresentationId { get; set; }

		[DataMember, ProtoMember(50)]
		public Guid? DispatchCountryId { get; set; }

		[DataMember, ProtoMember(55)]
		public Guid? DestinationCountryId { get; set; }

		[DataMember, ProtoMember(60)]
		public string FirstDefermentNumber { get; set; }

		[DataMember, ProtoMember(65)]
		public string SecondDefermentNumber { get; set; }

		[DataMember, ProtoMember(70)]
		public string DeclarationUcr { get; set; }

		[DataMember, ProtoMember(75)]
		public string DeclarationUcrPartNumber { get; set; }

		[DataMember, ProtoMember(80)]
		public Guid? OfficeOfExitId { get; set; }

		[DataMember, ProtoMember(85)]
		public decimal? InvoiceAmount { get; set; }

		[DataMember, ProtoMember(90)]
		public decimal? NetMass { get; set; }

		[DataMember, ProtoMember(95)]
		public string TraderReference { get; set; }

		[DataMember, ProtoMember(100)]
		public Guid? TransportCountryId { get; set; }

		[DataMember, ProtoMember(105)]
		public string TransportIdentification { get; set; }

		/// <summary>
		/// The same party type is used for consignee, consignor and declarant, and each of them may
		/// be null if not supplied.
		/// </summary>
		[DataMember, ProtoMember(110)]
		public DeclarationPartyDto Consignee { get; set; }

		[DataMember, ProtoMember(115)]
		public DeclarationPartyDto Consignor { get; set; }

		[DataMember, ProtoMember(120)]
		public DeclarationPartyDto Declarant { get; set; }

		[DataMember, ProtoMember(125)]
		public WarehousePremisesDto Premises { get; set; }

		/// <summary>
		/// From here on, each charge amount is paired with its own nullable currency id. Nothing in
		/// this class converts amounts or checks that an amount has a currency.
		/// </summary>
		[DataMember, ProtoMember(130)]
		public decimal? AirTransportCosts { get; set; }

		[DataMember, ProtoMember(135)]
		public decimal? DiscountAmount { get; set; }

		[DataMember, ProtoMember(140)]
		public Guid? DiscountCurrencyId { get; set; }

		[DataMember, ProtoMember(145)]
		public decimal? DiscountPercent { get; set; }

		[DataMember, ProtoMember(150)]
		public string FreightApportionmentCode { get; set; }

		[DataMember, ProtoMember(155)]
		public decimal? FreightChargeAmount { get; set; }

		[DataMember, ProtoMember(160)]
		public Guid? FreightChargeCurrencyId { get; set; }

		[DataMember, ProtoMember(165)]
		public decimal? InsuranceAmount { get; set; }

		[DataMember, ProtoMember(170)]
		public Guid? InsuranceCurrencyId { get; set; }

		[DataMember, ProtoMember(175)]
		public Guid? ForeignAirportId { get; set; }

		[DataMember, ProtoMember(180)]
		public decimal? OtherChargesDeductionsAmount { get; set; }

		[DataMember, ProtoMember(185)]
		public Guid? OtherChargesDeductionsCurrencyId { get; set; }

		[DataMember, ProtoMember(190)]
		public decimal? VatValueAdjustmentAmount { get; set; }

		[DataMember, ProtoMember(195)]
		public Guid? VatValueAdjustmentCurrencyId { get; set; }

		[DataMember, ProtoMember(200)]
		public SadAcceptanceResponseDto AcceptanceResponse { get; set; }

		[DataMember, ProtoMember(205)]
		public IList<Guid> DeclarationItemIds { get; set; }

		/// <summary>
		/// Tags jump from 205 to 220 here. Tags only need to be unique, so a new member must not
		/// reuse a number this class already uses.
		/// </summary>
		[DataMember, ProtoMember(220)]
		public DateTime? TaxPointDate { get; set; }

		[DataMember, ProtoMember(230)]
		public Guid? WarehouseSiteId { get; set; }

		[DataMember, ProtoMember(240)]
		public IList<DeclarationAiStatementDto> AiStatements { get; set; }

		[DataMember, ProtoMember(250)]
		public string MasterUcr { get; set; }

		[DataMember, ProtoMember(260)]
		public IList<string> ExternalReferences { get; set; }

		/// <summary>
		/// protobuf-net writes nothing for an empty list and, when reading, fills the list the
		/// constructor made, so receivers get empty lists rather than null. DataContractSerializer
		/// does not run constructors, so a payload without these members can leave them null in
		/// that case.
		/// </summary>
		public DeclarationHeaderDto()
		{
			DeclarationItemIds = new List<Guid>();
			AiStatements = new List<DeclarationAiStatementDto>();
			ExternalReferences = new List<string>();			
		}
	}
}
