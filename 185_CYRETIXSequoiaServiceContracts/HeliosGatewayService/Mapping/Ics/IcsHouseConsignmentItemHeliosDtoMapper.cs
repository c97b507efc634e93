/*
 * Maps one goods item of a house consignment between domain and Helios DTO, the deepest level of
 * the consignment mapping in these mappers. Scalar values such as the item number, goods
 * description, commodity code, gross mass and CusCode are copied unchanged. Dangerous goods and
 * packages go through their list mappers. Documents, additional information, supply chain actors,
 * passive border transport means and transport equipment use the mappers for their own types. A
 * null source maps to null in both directions.
 */
namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Mapping.Ics
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ics;

    public static class IcsHouseConsignmentItemHeliosDtoMapper
    {
        public static IcsHouseConsignmentItemHeliosDto ToHeliosContract(this IIcsHouseConsignmentItem domainObject)
        {     
            if (domainObject == null)
            {
                return null;
            }

            // Empty dangerous-goods and package lists become null in the DTO, because their list
            // mappers return null for empty input.
            return new IcsHouseConsignmentItemHeliosDto
                {
                    GoodsItemNumber = domainObject.GoodsItemNumber,
                    SupportingDocuments = domainObject.SupportingDocuments.ToHeliosContract(),
                    AdditionalInformation = domainObject.AdditionalInformation.ToHeliosContract(),
                    AdditionalSupplyChainActors = domainObject.AdditionalSupplyChainActors.ToHeliosContract(),
                    DescriptionOfGoods = domainObject.DescriptionOfGoods,
                    CommodityCode = domainObject.CommodityCode,
                    DangerousGoods = domainObject.DangerousGoods.ToHeliosContract(),
                    GrossMass = domainObject.GrossMass,
                    Packages = domainObject.Packages.ToHeliosContract(),
                    PassiveBorderTransportMeans = domainObject.PassiveBorderTransportMeans.ToHeliosContract(),
                    TransportEquipment = domainObject.TransportEquipment.ToHeliosContract(),
                    CusCode = domainObject.CusCode
                };
        }
        
        public static IIcsHouseConsignmentItem ToDomain(
            this IcsHouseConsignmentItemHeliosDto publicDto,
            IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity comes from domainEntitiesProvider, which must therefore be non-null
            // whenever publicDto is.
            IIcsHouseConsignmentItem result = domainEntitiesProvider.CreateSequoiaEntity<IIcsHouseConsignmentItem>();
            result.GoodsItemNumber = publicDto.GoodsItemNumber;
            result.SupportingDocuments = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);
            result.AdditionalInformation = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);
            result.AdditionalSupplyChainActors =
                publicDto.AdditionalSupplyChainActors.ToDomain(domainEntitiesProvider);
            result.DescriptionOfGoods = publicDto.DescriptionOfGoods;
            result.CommodityCode = publicDto.CommodityCode;
            // A DTO item with an empty DangerousGoods list ends up with DangerousGoods set to null
            // on the domain entity.
            result.DangerousGoods = publicDto.DangerousGoods.ToDomain(domainEntitiesProvider);
            result.GrossMass = publicDto.GrossMass;
            // Each package DTO becomes an entity from the same provider, carrying only shipping
            // marks, number of packages and type of packages.
            result.Packages = publicDto.Packages.ToDomain(domainEntitiesProvider);
            result.PassiveBorderTransportMeans =
                publicDto.PassiveBorderTransportMeans.ToDomain(domainEntitiesProvider);
            result.TransportEquipment = publicDto.TransportEquipment.ToDomain(domainEntitiesProvider);
            result.CusCode = publicDto.CusCode;
            return result;
        }
    }
}
