using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    /// <summary>
    /// Mapping extensions for <see cref="IcsDeclarationConsignmentDto"/> object.
    /// </summary>
    public static class IcsDeclarationConsignmentDtoMapper
    {
        /// <summary>
        /// Maps an <see cref="IIcsDeclarationConsignment"/> domain object to a <see cref="IcsDeclarationConsignmentDto"/> public object.
        /// </summary>
        /// <param name="domainObject"></param>
        /// <returns></returns>
        public static IcsDeclarationConsignmentDto ToDto(this IIcsDeclarationConsignment domainObject)
        {
            // A null consignment maps to null rather than to an empty DTO, so callers must check
            // the result before reading from it.
            if (domainObject == null)
            {
                return null;
            }

            // Every nested member is passed to its mapper even when it is null. The single-object
            // mappers shown here answer null with null. The list mappers shown here answer null or
            // empty with a new empty list, so an absent house consignment list comes back as an
            // empty list, not null.
            return new IcsDeclarationConsignmentDto
            {
                PlaceOfAcceptance = domainObject.PlaceOfAcceptance.ToDto(),
                SupportingDocuments = domainObject.SupportingDocuments.ToDto(),
                AdditionalSupplyChainActors = domainObject.AdditionalSupplyChainActors.ToDto(),
                Carrier = domainObject.Carrier.ToDto(),
                Consignee = domainObject.Consignee.ToDto(),
                Consignor = domainObject.Consignor.ToDto(),
                TransportChargesMethodOfPayment = domainObject.TransportChargesMethodOfPayment,
                PlaceOfDelivery = domainObject.PlaceOfDelivery.ToDto(),
                HouseConsignments = domainObject.HouseConsignments.ToDto(),
                PlaceOfLoading = domainObject.PlaceOfLoading.ToDto(),
                TransportDocumentReferenceNumber = domainObject.TransportDocumentReferenceNumber,
                TransportDocumentType = domainObject.TransportDocumentType,
                PlaceOfUnloading = domainObject.PlaceOfUnloading.ToDto()
            };
        }

        /// <summary>
        /// Maps an <see cref="IcsDeclarationConsignmentDto"/> public object to a <see cref="IIcsDeclarationConsignment"/> domain object.
        /// </summary>
        /// <param name="publicDto">Public <see cref="IcsDeclarationConsignmentDto"/> object to map from.</param>
        /// <param name="domainEntitiesProvider"><see cref="IDomainEntitiesProvider"/></param>
        /// <returns><see cref="IIcsDeclarationConsignment"/> domain object.</returns>
        public static IIcsDeclarationConsignment ToDomain(this IcsDeclarationConsignmentDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Returning here means a null DTO never reaches the provider, and no domain entity is
            // created for it.
            if (publicDto == null)
            {
                return null;
            }

            //// Create a new domain object
            var cyretixDomainObject = domainEntitiesProvider.CreateSequoiaEntity<IIcsDeclarationConsignment>();

            //// populate the values
            cyretixDomainObject.PlaceOfAcceptance = publicDto.PlaceOfAcceptance.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.SupportingDocuments = publicDto.SupportingDocuments.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.AdditionalSupplyChainActors = publicDto.AdditionalSupplyChainActors.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.Carrier = publicDto.Carrier.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.Consignee = publicDto.Consignee.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.Consignor = publicDto.Consignor.ToDomain(domainEntitiesProvider);
            // The method of payment is a plain value, so it is assigned directly, with no mapper
            // and no null handling.
            cyretixDomainObject.TransportChargesMethodOfPayment = publicDto.TransportChargesMethodOfPayment;
            cyretixDomainObject.PlaceOfDelivery = publicDto.PlaceOfDelivery.ToDomain(domainEntitiesProvider);
            // House consignments go through the house consignment list mapper, which creates one
            // domain entity per DTO in the same order. After this line the entity's list is never
            // null, even when the DTO list was null.
            cyretixDomainObject.HouseConsignments = publicDto.HouseConsignments.ToDomain(domainEntitiesProvider);
            cyretixDomainObject.PlaceOfLoading = publicDto.PlaceOfLoading.ToDomain(domainEntitiesProvider);
            // The transport document reference number and type are copied as given; nothing here
            // checks that they agree with the same fields on the goods shipments below.
            cyretixDomainObject.TransportDocumentReferenceNumber = publicDto.TransportDocumentReferenceNumber;
            cyretixDomainObject.TransportDocumentType = publicDto.TransportDocumentType;
            cyretixDomainObject.PlaceOfUnloading = publicDto.PlaceOfUnloading.ToDomain(domainEntitiesProvider);

            // Every member of the entity has been assigned by this point. Any of them may still be
            // null or empty, depending on what the DTO carried.
            return cyretixDomainObject;
        }
    }
}
