/*
 * Converts an account lookup between its service DTO and its domain entity in both directions,
 * with ValueInjecter copying every property whose name and type match.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class AccountLookupDtoMapper
    {
        public static IAccountLookup ToDomain(this AccountLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider builds the entity from dto.Id first, so the injection that follows only
            // fills in the remaining matching properties.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IAccountLookup>(dto.Id);
            result.InjectFrom(dto);
            return result;
        }

        public static AccountLookupDto ToDto(this IAccountLookup domain)
        {
            var dto = new AccountLookupDto();
            dto.InjectFrom(domain);
            // Id is assigned explicitly after the injection, so the DTO carries the domain Id
            // whatever the injection copied.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
