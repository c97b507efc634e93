/*
 * Describes a goods item in an Ncts5 house consignment, holding identity numbers, countries,
 * consignee, description and codes, masses, packaging, documents, references, charges, potential
 * duty, VAT, other and guarantee amounts, and a value in GBP.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration
{
    public class Ncts5HouseConsignmentItemHeliosDto
    {
        /// <summary>
        /// GoodsItemNumber and DeclarationGoodsItemNumber are both nullable and unrelated in this
        /// class, which neither assigns nor checks them.
        /// </summary>
        public int? GoodsItemNumber { get; set; }
        public int? DeclarationGoodsItemNumber { get; set; }
        public string Type { get; set; }
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        public string TraderReferenceUcr { get; set; }
        public Ncts5PartyHeliosDto Consignee { get; set; }
        public List<Ncts5SupplyChainActorHeliosDto> AdditionalSupplyChainActors { get; set; }
        public string GoodsDescription { get; set; }
        public string CusCode { get; set; }
        public string CommodityCode { get; set; }
        public List<Ncts5DangerousGoodsHeliosDto> DangerousGoods { get; set; }
        /// <summary>
        /// GrossMass, NetMass and SupplementaryUnits are independent nullable decimals, and nothing
        /// here checks that the net mass stays within the gross mass.
        /// </summary>
        public decimal? GrossMass { get; set; }
        public decimal? NetMass { get; set; }
        public decimal? SupplementaryUnits { get; set; }
        public List<Ncts5PackagingHeliosDto> PackagesAndMarks { get; set; }
        public List<Ncts5HouseItemPreviousDocumentHeliosDto> PreviousDocuments { get; set; }
        public List<Ncts5SupportingDocumentHeliosDto> SupportingDocuments { get; set; }
        public List<Ncts5DocumentHeliosDto> TransportDocuments { get; set; }
        public List<Ncts5DocumentHeliosDto> AdditionalReferences { get; set; }
        public List<Ncts5AdditionalInformationHeliosDto> AdditionalInformation { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        /// <summary>
        /// The potential amounts are stored values rather than computed ones, so
        /// PotentialGuaranteeAmount is not derived from the other three here.
        /// </summary>
        public decimal? PotentialDuty { get; set; }
        public decimal? PotentialVat { get; set; }
        public decimal? PotentialOther { get; set; }
        public decimal? PotentialGuaranteeAmount { get; set; }
        public decimal? ValueInGbp { get; set; }
    }
}
