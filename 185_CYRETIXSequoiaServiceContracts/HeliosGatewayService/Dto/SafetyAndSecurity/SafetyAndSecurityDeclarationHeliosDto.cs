/*
 * Describes a full safety and security declaration: its status, references and transport at the
 * border, plus totals, parties, items, routing countries and seals. It also holds the first
 * customs office of entry, the message history and audit fields. The constructor starts the four
 * list properties as empty lists, while the party and office properties start null.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecurityDeclarationHeliosDto
	{
		/// <summary>
		/// These four lists start empty so that callers can add to them at once; their setters are
		/// public, so code handling an instance it did not create should still allow for null.
		/// </summary>
		public SafetyAndSecurityDeclarationHeliosDto()
		{
			Items = new List<SafetyAndSecurityDeclarationItemHeliosDto>();
			Seals = new List<SafetyAndSecuritySealHeliosDto>();
			Itineraries = new List<SafetyAndSecurityRoutingCountryHeliosDto>();
			MessageSummary = new List<SafetyAndSecurityMessageSummaryHeliosDto>();
		}

		/// <summary>
		/// Both are nullable, so a declaration with no recorded status keeps them null.
		/// </summary>
		public int? StatusCode { get; set; }

		public DateTime? StatusDateTimeUtc { get; set; }
		public string LocalReferenceNumber { get; set; }
		public string TraderReference { get; set; }
		public string MovementReferenceNumber { get; set; }
		public int? BorderTransportMode { get; set; }
		public string TransportIdentityAtBorder { get; set; }
		public string TransportCountryAtBorder { get; set; }
		public int? TotalPackages { get; set; }
		/// <summary>
		/// These totals are stored values, and nothing here sums them from Items, so they can
		/// disagree with the item data.
		/// </summary>
		public decimal? TotalGrossMass { get; set; }
		public string SpecificCircumstanceIndicator { get; set; }
		public string TransportChargesMethodOfPayment { get; set; }
		public string CommercialReferenceNumber { get; set; }
		public string ConveyanceReferenceNumber { get; set; }
		public string PlaceOfLoading { get; set; }
		public string PlaceOfUnloading { get; set; }
		public string DeclarantEori { get; set; }
		public SafetyAndSecurityPartyHeliosDto Consignor { get; set; }
		public SafetyAndSecurityPartyHeliosDto Consignee { get; set; }
		public SafetyAndSecurityPartyHeliosDto NotifyParty { get; set; }
		public List<SafetyAndSecurityDeclarationItemHeliosDto> Items { get; set; }
		public List<SafetyAndSecurityRoutingCountryHeliosDto> Itineraries { get; set; }
		/// <summary>
		/// Like the other party properties, this one is not created by the constructor, so it is
		/// null until assigned.
		/// </summary>
		public SafetyAndSecurityPartyHeliosDto LodgingSummaryDeclarationPerson { get; set; }
		public List<SafetyAndSecuritySealHeliosDto> Seals { get; set; }
		public SafetyAndSecurityCustomsOfficeHeliosDto CustomsOfficeFirstEntry { get; set; }
		public SafetyAndSecurityPartyHeliosDto EntryCarrierTrader { get; set; }
		public List<SafetyAndSecurityMessageSummaryHeliosDto> MessageSummary { get; set; }
		public string CreatedBy { get; set; }
		public DateTime? CreatedOn { get; set; }
		public string ModifiedBy { get; set; }
		public DateTime? ModifiedOn { get; set; }
		public DateTime? AcceptanceDateUtc { get; set; }
	}
}
