/*
 * Converts between AccountAddressDto and the IAccountAddress domain entity in both directions. It
 * copies the properties that match by name and type, then sets the id by hand.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers
{
    using Omu.ValueInjecter;

    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using Dto;

    public static class AccountAddressDtoMapper
    {
        public static IAccountAddress ToDomain(this AccountAddressDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity from the DTO's id, so the provider decides which
            // concrete type is returned.
            var entity = domainEntitiesProvider.CreateSequoiaEntity<IAccountAddress>(dto.AccountAddressId);

            entity.InjectFrom(dto);
            // InjectFrom copies only properties that share a name and type, and AccountAddressId
            // does not match Id, so the key has to be assigned after the injection.
            entity.Id = dto.AccountAddressId;
            
            return entity;
        }

        public static AccountAddressDto ToDto(this IAccountAddress domainObject)
        {
            var dto = new AccountAddressDto();
            dto.InjectFrom(domainObject);
            // This maps the domain Id back onto the differently named DTO key.
            dto.AccountAddressId = domainObject.Id;

            return dto;
        }
    }
}
