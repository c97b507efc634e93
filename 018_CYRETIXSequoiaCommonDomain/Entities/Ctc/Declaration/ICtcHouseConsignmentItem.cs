/*
 * One goods item within a house consignment. It holds numbering, type, countries, consignee and
 * actors, a description with codes, masses and supplementary units, and packaging. It also holds
 * document lists and the potential duty, VAT, other and guarantee amounts, plus a GBP value.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration
{
	public interface ICtcHouseConsignmentItem : ISequoiaEntity, IUniqueIdentifier
	{
		/// <summary>
		/// GoodsItemNumber and DeclarationGoodsItemNumber are separate fields, and nothing here
		/// keeps them in step.
		/// </summary>
		int? GoodsItemNumber { get; set; }
		int? DeclarationGoodsItemNumber { get; set; }
		string Type { get; set; }
		string DispatchCountry { get; set; }
		string DestinationCountry { get; set; }
		string TraderReferenceUcr { get; set; }
		ICtcParty Consignee { get; set; }
		List<ICtcSupplyChainActor> AdditionalSupplyChainActors { get; set; }
		string GoodsDescription { get; set; }
		string CusCode { get; set; }
		string CommodityCode { get; set; }
		List<ICtcDangerousGoods> DangerousGoods { get; set; }
		decimal? GrossMass { get; set; }
		decimal? NetMass { get; set; }
		decimal? SupplementaryUnits { get; set; }
		List<ICtcPackaging> PackagesAndMarks { get; set; }
		/// <summary>
		/// Previous documents use the item-level type, which adds goods item number, package and
		/// quantity fields.
		/// </summary>
		List<ICtcHouseItemPreviousDocument> PreviousDocuments { get; set; }
		List<ICtcSupportingDocument> SupportingDocuments { get; set; }
		List<ICtcDocument> TransportDocuments { get; set; }
		List<ICtcDocument> AdditionalReferences { get; set; }
		List<ICtcAdditionalInformation> AdditionalInformation { get; set; }
		string TransportChargesMethodOfPayment { get; set; }
		decimal? PotentialDuty { get; set; }
		decimal? PotentialVat { get; set; }
		decimal? PotentialOther { get; set; }
		decimal? PotentialGuaranteeAmount { get; set; }
		decimal? ValueInGbp { get; set; }
	}
}
