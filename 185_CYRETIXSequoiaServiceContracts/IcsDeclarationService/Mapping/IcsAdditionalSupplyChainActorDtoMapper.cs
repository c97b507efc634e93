/*
 * Copies a supply chain actor's IdentificationNumber and Role between the domain interface and its
 * DTO, and null in either direction comes back as null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsAdditionalSupplyChainActorDtoMapper
    {
        public static IcsAdditionalSupplyChainActorDto ToDto(this IIcsAdditionalSupplyChainActor domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            var dto = new IcsAdditionalSupplyChainActorDto()
            {
                IdentificationNumber = domainObject.IdentificationNumber,
                Role = domainObject.Role
            };
            return dto;
        }

        public static IIcsAdditionalSupplyChainActor ToDomain(this IcsAdditionalSupplyChainActorDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // The provider supplies the concrete entity, so this mapper depends only on the
            // interface and never names an implementation type.
            var icsAdditionalSupplyChainActor = domainEntitiesProvider.CreateSequoiaEntity<IIcsAdditionalSupplyChainActor>();
            icsAdditionalSupplyChainActor.IdentificationNumber = publicDto.IdentificationNumber;
            icsAdditionalSupplyChainActor.Role = publicDto.Role;
            return icsAdditionalSupplyChainActor;
        }
    }
}
