/*
 * Describes one goods item of a safety and security declaration: number, description, mass,
 * payment method, references and codes. It also holds places of loading and unloading, produced
 * documents, special mentions, parties, containers and packages. The constructor starts the four
 * list properties as empty lists, while the party properties start null.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.SafetyAndSecurity
{
	public class SafetyAndSecurityDeclarationItemHeliosDto
	{
		/// <summary>
		/// Only these four lists are initialised; Consignor, Consignee and NotifyParty remain null
		/// until set.
		/// </summary>
		public SafetyAndSecurityDeclarationItemHeliosDto()
		{
			Containers = new List<SafetyAndSecurityContainerHeliosDto>();
			Packages = new List<SafetyAndSecurityPackageHeliosDto>();
			ProducedDocuments = new List<SafetyAndSecurityDocumentHeliosDto>();
			SpecialMentions = new List<SafetyAndSecuritySpecialMentionHeliosDto>();
		}

		/// <summary>
		/// Non-nullable, so an unset item number reads as 0.
		/// </summary>
		public int ItemNumber { get; set; }
		public string GoodsDescription { get; set; }
		public decimal? GrossMass { get; set; }
		public string TransportChargesMethodOfPayment { get; set; }
		public string CommercialReferenceNumber { get; set; }
		public string DangerousGoodsCode { get; set; }
		public string PlaceOfLoading { get; set; }
		public string PlaceOfUnloading { get; set; }
		public List<SafetyAndSecurityDocumentHeliosDto> ProducedDocuments { get; set; }
		public List<SafetyAndSecuritySpecialMentionHeliosDto> SpecialMentions { get; set; }
		public SafetyAndSecurityPartyHeliosDto Consignor { get; set; }
		public string CommodityCode { get; set; }
		public SafetyAndSecurityPartyHeliosDto Consignee { get; set; }
		public List<SafetyAndSecurityContainerHeliosDto> Containers { get; set; }
		public List<SafetyAndSecurityPackageHeliosDto> Packages { get; set; }
		public SafetyAndSecurityPartyHeliosDto NotifyParty { get; set; }
	}
}
