/*
 * Converts a single goods item of a house consignment between its domain and DTO forms, in both
 * directions. The house consignment mappers reach it through the goods item list mapper. Some
 * members are assigned as they are: goods item number, description, commodity code, gross mass and
 * CusCode. The rest are rebuilt by the mapper for their own type: supporting documents, additional
 * information, supply chain actors, dangerous goods, packages, border transport means and
 * transport equipment. The domain direction passes one IDomainEntitiesProvider through every
 * nested call.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    /// <summary>
    /// Mapping extensions for <see cref="IcsHouseConsignmentItemDto"/> object.
    /// </summary>
    public static class IcsHouseConsignmentItemDtoMapper
    {
        /// <summary>
        /// Maps an <see cref="IIcsHouseConsignmentItem"/> domain object to a <see cref="IcsHouseConsignmentItemDto"/> public object.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public static IcsHouseConsignmentItemDto ToDto(this IIcsHouseConsignmentItem domainObject)
        {
            // A null item maps to null, so a list holding a null entry maps to a list of the same
            // length with null in that position.
            if (domainObject == null)
            {
                return null;
            }

            // Packages go through the package list mapper. A null or empty package list on the
            // domain item therefore appears on the DTO as a new empty list. Each package becomes a
            // DTO holding its shipping marks, number of packages and type of packages.
            return new IcsHouseConsignmentItemDto
            {
                GoodsItemNumber = domainObject.GoodsItemNumber,
                SupportingDocuments = domainObject.SupportingDocuments.ToDto(),
                AdditionalInformation = domainObject.AdditionalInformation.ToDto(),
                AdditionalSupplyChainActors = domainObject.AdditionalSupplyChainActors.ToDto(),
                DescriptionOfGoods = domainObject.DescriptionOfGoods,
                CommodityCode = domainObject.CommodityCode,
                DangerousGoods = domainObject.DangerousGoods.ToDto(),
                GrossMass = domainObject.GrossMass,
                Packages = domainObject.Packages.ToDto(),
                PassiveBorderTransportMeans = domainObject.PassiveBorderTransportMeans.ToDto(),
                TransportEquipment = domainObject.TransportEquipment.ToDto(),
                CusCode = domainObject.CusCode
            };
        }

        /// <summary>
        /// Maps an <see cref="IcsHouseConsignmentItemDto"/> public object to a <see cref="IIcsHouseConsignmentItem"/> domain object.
        /// </summary>
        /// <param name="publicDto">Public <see cref="IcsHouseConsignmentItemDto"/> object to map from.</param>
        /// <param name="domainEntitiesProvider"><see cref="IDomainEntitiesProvider"/></param>
        /// <returns><see cref="IIcsHouseConsignmentItem"/> domain object.</returns>
        public static IIcsHouseConsignmentItem ToDomain(this IcsHouseConsignmentItemDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The null check comes before the provider is asked for an entity, so no entity is
            // created for an absent item.
            if (publicDto == null)
            {
                return null;
            }

            //// Create a new domain object
            var cyretixDomainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsHouseConsignmentItem>();

            //// populate the values
            cyretixDomainObject.GoodsItemNumber = publicDto.GoodsItemNumber;
            cyretixDomainObject.SupportingDocuments = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.AdditionalInformation = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.AdditionalSupplyChainActors = publicDto.AdditionalSupplyChainActors.ToDomain(domainEntitiesProvider);
            // Description and commodity code are copied exactly as given, with no trimming or
            // validation in this mapper.
            cyretixDomainObject.DescriptionOfGoods = publicDto.DescriptionOfGoods;
            cyretixDomainObject.CommodityCode = publicDto.CommodityCode;
            cyretixDomainObject.DangerousGoods = publicDto.DangerousGoods.ToDomain(domainEntitiesProvider);
            // The item's gross mass is assigned directly. Nothing here checks it against the total
            // gross mass of the house consignment that holds the item.
            cyretixDomainObject.GrossMass = publicDto.GrossMass;
            // Each package DTO becomes its own new domain entity from the same provider, kept in
            // list order.
            cyretixDomainObject.Packages = publicDto.Packages.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.PassiveBorderTransportMeans = publicDto.PassiveBorderTransportMeans.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.TransportEquipment = publicDto.TransportEquipment.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.CusCode = publicDto.CusCode;

            return cyretixDomainObject;
        }
    }
}
