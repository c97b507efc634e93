/*
 * Maps the CTC country-code lookup between DTO and domain form, moving the id, Code, Description
 * and ValidFrom across unchanged in both directions.
 */
namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;

    public static class CtcCountryCodeLookupDtoMapper
    {
        public static ICtcCountryCodeLookup ToDomain(this CtcCountryCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A null dto throws NullReferenceException at this first member access, and the entity
            // is obtained from the provider with the DTO's id.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcCountryCodeLookup>(dto.CtcCountryCodeLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static CtcCountryCodeLookupDto ToDto(this ICtcCountryCodeLookup domain)
        {
            // Each call builds a new DTO, so assigning its properties later leaves the domain
            // entity's values as they were.
            return new CtcCountryCodeLookupDto()
                       {
                           CtcCountryCodeLookupId = domain.Id,
                           Code = domain.Code,
                           Description = domain.Description,
                           ValidFrom = domain.ValidFrom
                       };
        }
    }
}
