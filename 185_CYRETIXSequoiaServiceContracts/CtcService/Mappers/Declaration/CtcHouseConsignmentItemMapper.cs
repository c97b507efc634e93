using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;


namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
	public static class CtcHouseConsignmentItemDtoMapper
	{
		public static CtcHouseConsignmentItemDto ToDto(this ICtcHouseConsignmentItem domainObject)
		{
			// Null input returns null, which lets the item list mapper keep null elements as null
			// entries.
			if (domainObject == null)
                return null;

            var publicDto = new CtcHouseConsignmentItemDto();

			publicDto.GoodsItemNumber = domainObject.GoodsItemNumber;

			publicDto.DeclarationGoodsItemNumber = domainObject.DeclarationGoodsItemNumber;

			publicDto.Type = domainObject.Type;

			publicDto.DispatchCountry = domainObject.DispatchCountry;

			publicDto.DestinationCountry = domainObject.DestinationCountry;

			publicDto.TraderReferenceUcr = domainObject.TraderReferenceUcr;

			// Each nested conversion is an extension call, so a null Consignee or collection is
			// passed into its mapper rather than throwing here; the result for null is whatever
			// that mapper returns.
			publicDto.Consignee = domainObject.Consignee.ToDto();

			publicDto.AdditionalSupplyChainActors = domainObject.AdditionalSupplyChainActors.ToDto();

			publicDto.GoodsDescription = domainObject.GoodsDescription;

			publicDto.CusCode = domainObject.CusCode;

			publicDto.CommodityCode = domainObject.CommodityCode;

			publicDto.DangerousGoods = domainObject.DangerousGoods.ToDto();

			publicDto.GrossMass = domainObject.GrossMass;

			publicDto.NetMass = domainObject.NetMass;

			publicDto.SupplementaryUnits = domainObject.SupplementaryUnits;

			publicDto.PackagesAndMarks = domainObject.PackagesAndMarks.ToDto();

			publicDto.PreviousDocuments = domainObject.PreviousDocuments.ToDto();

			publicDto.SupportingDocuments = domainObject.SupportingDocuments.ToDto();

			publicDto.TransportDocuments = domainObject.TransportDocuments.ToDto();

			publicDto.AdditionalReferences = domainObject.AdditionalReferences.ToDto();

			publicDto.AdditionalInformation = domainObject.AdditionalInformation.ToDto();

			publicDto.TransportChargesMethodOfPayment = domainObject.TransportChargesMethodOfPayment;

			publicDto.PotentialDuty = domainObject.PotentialDuty;

			publicDto.PotentialVat = domainObject.PotentialVat;

			publicDto.PotentialOther = domainObject.PotentialOther;

			publicDto.PotentialGuaranteeAmount = domainObject.PotentialGuaranteeAmount;

			publicDto.ValueInGbp = domainObject.ValueInGbp;

			return publicDto;
		}

		public static ICtcHouseConsignmentItem ToDomain(this CtcHouseConsignmentItemDto publicDto , IDomainEntitiesProvider domainEntitiesProvider)
		{
			if (publicDto == null)
                return null;

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<ICtcHouseConsignmentItem>();
            
			domainObject.GoodsItemNumber = publicDto.GoodsItemNumber;

			domainObject.DeclarationGoodsItemNumber = publicDto.DeclarationGoodsItemNumber;

			domainObject.Type = publicDto.Type;

			domainObject.DispatchCountry = publicDto.DispatchCountry;

			domainObject.DestinationCountry = publicDto.DestinationCountry;

			domainObject.TraderReferenceUcr = publicDto.TraderReferenceUcr;

			domainObject.Consignee = publicDto.Consignee.ToDomain(domainEntitiesProvider);

			domainObject.AdditionalSupplyChainActors = publicDto.AdditionalSupplyChainActors.ToDomain(domainEntitiesProvider);

			domainObject.GoodsDescription = publicDto.GoodsDescription;

			domainObject.CusCode = publicDto.CusCode;

			domainObject.CommodityCode = publicDto.CommodityCode;

			domainObject.DangerousGoods = publicDto.DangerousGoods.ToDomain(domainEntitiesProvider);

			domainObject.GrossMass = publicDto.GrossMass;

			domainObject.NetMass = publicDto.NetMass;

			domainObject.SupplementaryUnits = publicDto.SupplementaryUnits;

			domainObject.PackagesAndMarks = publicDto.PackagesAndMarks.ToDomain(domainEntitiesProvider);

			domainObject.PreviousDocuments = publicDto.PreviousDocuments.ToDomain(domainEntitiesProvider);

			domainObject.SupportingDocuments = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);

			domainObject.TransportDocuments = publicDto.TransportDocuments.ToDomain(domainEntitiesProvider);

			domainObject.AdditionalReferences = publicDto.AdditionalReferences.ToDomain(domainEntitiesProvider);

			domainObject.AdditionalInformation = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);

			// The payment method and the potential duty, VAT, other and guarantee amounts are
			// copied as they are, with no recalculation and no check of the guarantee amount
			// against the other figures.
			domainObject.TransportChargesMethodOfPayment = publicDto.TransportChargesMethodOfPayment;

			domainObject.PotentialDuty = publicDto.PotentialDuty;

			domainObject.PotentialVat = publicDto.PotentialVat;

			domainObject.PotentialOther = publicDto.PotentialOther;

			domainObject.PotentialGuaranteeAmount = publicDto.PotentialGuaranteeAmount;

			domainObject.ValueInGbp = publicDto.ValueInGbp;

			return domainObject;
		}
	}
}
