using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration
{
    public static class Ncts5HouseConsignmentItemHeliosDtoMapper
    {
        public static CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseConsignmentItemHeliosDto ToHeliosContract(this CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseConsignmentItem domainObject)
        {
            // A null entity gives a null DTO, which the list mapper keeps as a null entry.
            if (domainObject == null)
            {
                return null;
            }

            var publicDto = new CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseConsignmentItemHeliosDto();
            // GoodsItemNumber and DeclarationGoodsItemNumber are separate fields copied
            // separately; neither is derived from the other or from the item's position in its
            // list.
            publicDto.GoodsItemNumber = domainObject.GoodsItemNumber;
            publicDto.DeclarationGoodsItemNumber = domainObject.DeclarationGoodsItemNumber;
            publicDto.Type = domainObject.Type;
            publicDto.DispatchCountry = domainObject.DispatchCountry;
            publicDto.DestinationCountry = domainObject.DestinationCountry;
            publicDto.TraderReferenceUcr = domainObject.TraderReferenceUcr;
            // Only a consignee is mapped at item level, through the same party mapper the
            // consignment uses; a null consignee on the entity stays null here.
            publicDto.Consignee = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5PartyHeliosDtoMapper.ToHeliosContract(domainObject.Consignee);
            publicDto.AdditionalSupplyChainActors = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5SupplyChainActorHeliosDtoListMapper.ToHeliosContract(domainObject.AdditionalSupplyChainActors);
            publicDto.GoodsDescription = domainObject.GoodsDescription;
            publicDto.CusCode = domainObject.CusCode;
            publicDto.CommodityCode = domainObject.CommodityCode;
            // DangerousGoods and PackagesAndMarks are collections with their own list mappers;
            // Ncts5PackagingHeliosDtoListMapper returns null when PackagesAndMarks is null or
            // empty.
            publicDto.DangerousGoods = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5DangerousGoodsHeliosDtoListMapper.ToHeliosContract(domainObject.DangerousGoods);
            publicDto.GrossMass = domainObject.GrossMass;
            publicDto.NetMass = domainObject.NetMass;
            publicDto.SupplementaryUnits = domainObject.SupplementaryUnits;
            publicDto.PackagesAndMarks = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5PackagingHeliosDtoListMapper.ToHeliosContract(domainObject.PackagesAndMarks);
            // Item-level previous documents use Ncts5HouseItemPreviousDocumentHeliosDtoListMapper,
            // whose elements carry goods item number, package and quantity fields, not the list
            // mapper used for consignment-level previous documents.
            publicDto.PreviousDocuments = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5HouseItemPreviousDocumentHeliosDtoListMapper.ToHeliosContract(domainObject.PreviousDocuments);
            publicDto.SupportingDocuments = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5SupportingDocumentHeliosDtoListMapper.ToHeliosContract(domainObject.SupportingDocuments);
            publicDto.TransportDocuments = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5DocumentHeliosDtoListMapper.ToHeliosContract(domainObject.TransportDocuments);
            publicDto.AdditionalReferences = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5DocumentHeliosDtoListMapper.ToHeliosContract(domainObject.AdditionalReferences);
            publicDto.AdditionalInformation = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5AdditionalInformationHeliosDtoListMapper.ToHeliosContract(domainObject.AdditionalInformation);
            publicDto.TransportChargesMethodOfPayment = domainObject.TransportChargesMethodOfPayment;
            // The four potential amounts and ValueInGbp are copied as stored; nothing here totals
            // them or checks PotentialGuaranteeAmount against the others, so the DTO carries
            // whatever values the entity already holds.
            publicDto.PotentialDuty = domainObject.PotentialDuty;
            publicDto.PotentialVat = domainObject.PotentialVat;
            publicDto.PotentialOther = domainObject.PotentialOther;
            publicDto.PotentialGuaranteeAmount = domainObject.PotentialGuaranteeAmount;
            publicDto.ValueInGbp = domainObject.ValueInGbp;
        
            return publicDto;
        }

        public static CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseConsignmentItem ToDomain(this CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration.Ncts5HouseConsignmentItemHeliosDto publicDto, CYRETIX.Sequoia.Common.Domain.Factories.IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A null DTO gives null, and the provider is only called once there is a DTO to copy
            // from.
            if (publicDto == null)
            {
                return null;
            }

            var domainObject = domainEntitiesProvider.CreateSequoiaEntity<CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration.ICtcHouseConsignmentItem>();
            domainObject.GoodsItemNumber = publicDto.GoodsItemNumber;
            domainObject.DeclarationGoodsItemNumber = publicDto.DeclarationGoodsItemNumber;
            domainObject.Type = publicDto.Type;
            domainObject.DispatchCountry = publicDto.DispatchCountry;
            domainObject.DestinationCountry = publicDto.DestinationCountry;
            domainObject.TraderReferenceUcr = publicDto.TraderReferenceUcr;
            // The party mapper never returns null, so a null Consignee DTO becomes a blank party
            // with an empty contact entity rather than null.
            domainObject.Consignee = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5PartyHeliosDtoMapper.ToDomain(publicDto.Consignee, domainEntitiesProvider);
            domainObject.AdditionalSupplyChainActors = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5SupplyChainActorHeliosDtoListMapper.ToDomain(publicDto.AdditionalSupplyChainActors, domainEntitiesProvider);
            domainObject.GoodsDescription = publicDto.GoodsDescription;
            domainObject.CusCode = publicDto.CusCode;
            domainObject.CommodityCode = publicDto.CommodityCode;
            domainObject.DangerousGoods = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5DangerousGoodsHeliosDtoListMapper.ToDomain(publicDto.DangerousGoods, domainEntitiesProvider);
            domainObject.GrossMass = publicDto.GrossMass;
            domainObject.NetMass = publicDto.NetMass;
            domainObject.SupplementaryUnits = publicDto.SupplementaryUnits;
            // Null or empty PackagesAndMarks and PreviousDocuments DTO lists both come back as
            // null on the entity.
            domainObject.PackagesAndMarks = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5PackagingHeliosDtoListMapper.ToDomain(publicDto.PackagesAndMarks, domainEntitiesProvider);
            domainObject.PreviousDocuments = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5HouseItemPreviousDocumentHeliosDtoListMapper.ToDomain(publicDto.PreviousDocuments, domainEntitiesProvider);
            domainObject.SupportingDocuments = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5SupportingDocumentHeliosDtoListMapper.ToDomain(publicDto.SupportingDocuments, domainEntitiesProvider);
            domainObject.TransportDocuments = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5DocumentHeliosDtoListMapper.ToDomain(publicDto.TransportDocuments, domainEntitiesProvider);
            domainObject.AdditionalReferences = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5DocumentHeliosDtoListMapper.ToDomain(publicDto.AdditionalReferences, domainEntitiesProvider);
            domainObject.AdditionalInformation = CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ncts5.Declaration.Ncts5AdditionalInformationHeliosDtoListMapper.ToDomain(publicDto.AdditionalInformation, domainEntitiesProvider);
            domainObject.TransportChargesMethodOfPayment = publicDto.TransportChargesMethodOfPayment;
            // Amounts are copied back unchanged, with no arithmetic on them in this mapper.
            domainObject.PotentialDuty = publicDto.PotentialDuty;
            domainObject.PotentialVat = publicDto.PotentialVat;
            domainObject.PotentialOther = publicDto.PotentialOther;
            domainObject.PotentialGuaranteeAmount = publicDto.PotentialGuaranteeAmount;
            domainObject.ValueInGbp = publicDto.ValueInGbp;
        
            return domainObject;
        }
    }
}
