/*
 * Converts one house consignment between its domain and DTO forms, in both directions. The
 * consignment mapper reaches it through the house consignment list mapper, and it calls the goods
 * item list mapper for Items and the goods shipment mapper for its single GoodsShipment. House
 * number, total gross mass and method of payment are assigned as they are. Every other member is
 * rebuilt by the mapper for its own type. The domain direction passes one IDomainEntitiesProvider
 * down to all of those calls.
 */
using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    /// <summary>
    /// Mapping extensions for <see cref="IcsHouseConsignmentDto"/> object.
    /// </summary>
    public static class IcsHouseConsignmentDtoMapper
    {
        /// <summary>
        /// Maps an <see cref="IIcsHouseConsignment"/> domain object to a <see cref="IcsHouseConsignmentDto"/> public object.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public static IcsHouseConsignmentDto ToDto(this IIcsHouseConsignment domainObject)
        {
            // Null in gives null out. When called from the list mapper, a null entry in the list
            // therefore becomes a null entry in the result rather than being dropped.
            if (domainObject == null)
            {
                return null;
            }

            // GoodsShipment goes through the goods shipment mapper, which in turn maps buyer,
            // seller, routing countries, border transport means and transport equipment. The DTO
            // therefore carries that whole nested shipment, not only a reference to it.
            return new IcsHouseConsignmentDto
            {
                HouseNumber = domainObject.HouseNumber,
                TotalGrossMass = domainObject.TotalGrossMass,
                PlaceOfAcceptance = domainObject.PlaceOfAcceptance.ToDto(),
                SupportingDocuments = domainObject.SupportingDocuments.ToDto(),
                AdditionalInformation = domainObject.AdditionalInformation.ToDto(),
                AdditionalSupplyChainActors = domainObject.AdditionalSupplyChainActors.ToDto(),
                Items = domainObject.Items.ToDto(),
                TransportChargesMethodOfPayment = domainObject.TransportChargesMethodOfPayment,
                PlaceOfDelivery = domainObject.PlaceOfDelivery.ToDto(),
                GoodsShipment = domainObject.GoodsShipment.ToDto()
            };
        }

        /// <summary>
        /// Maps an <see cref="IcsHouseConsignmentDto"/> public object to a <see cref="IIcsHouseConsignment"/> domain object.
        /// </summary>
        /// <param name="publicDto">Public <see cref="IcsHouseConsignmentDto"/> object to map from.</param>
        /// <param name="domainEntitiesProvider"><see cref="IDomainEntitiesProvider"/></param>
        /// <returns><see cref="IIcsHouseConsignment"/> domain object.</returns>
        public static IIcsHouseConsignment ToDomain(this IcsHouseConsignmentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            //// Create a new domain object
            var cyretixDomainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsHouseConsignment>();

            //// populate the values
            cyretixDomainObject.HouseNumber = publicDto.HouseNumber;
            // Total gross mass is copied without any check or conversion. It is not compared with
            // the gross mass of the items mapped a few lines below.
            cyretixDomainObject.TotalGrossMass = publicDto.TotalGrossMass;
            cyretixDomainObject.PlaceOfAcceptance = publicDto.PlaceOfAcceptance.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.SupportingDocuments = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.AdditionalInformation = publicDto.AdditionalInformation.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.AdditionalSupplyChainActors = publicDto.AdditionalSupplyChainActors.ToDomain(domainEntitiesProvider);
            // Items go through the goods item list mapper, which returns a new empty list for a
            // null or empty DTO list, so Items on the entity is never null after this line.
            cyretixDomainObject.Items = publicDto.Items.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.TransportChargesMethodOfPayment = publicDto.TransportChargesMethodOfPayment;
            cyretixDomainObject.PlaceOfDelivery = publicDto.PlaceOfDelivery.ToDomain(domainEntitiesProvider);
            // A missing goods shipment stays null on the entity, because the goods shipment mapper
            // returns null for null input before asking the provider for anything.
            cyretixDomainObject.GoodsShipment = publicDto.GoodsShipment.ToDomain(domainEntitiesProvider);

            return cyretixDomainObject;
        }
    }
}
