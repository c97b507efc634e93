namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;

    public static class CtcAuthorisationTypeDestinationLookupDtoMapper
    {
        public static ICtcAuthorisationTypeDestinationLookup ToDomain(this CtcAuthorisationTypeDestinationLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The identity comes from CtcAuthorisationTypeDestinationLookupId and is passed in at
            // creation. ToDto returns it from domain.Id, so both directions share one key.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcAuthorisationTypeDestinationLookup>(dto.CtcAuthorisationTypeDestinationLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static CtcAuthorisationTypeDestinationLookupDto ToDto(this ICtcAuthorisationTypeDestinationLookup domain)
        {
            return new CtcAuthorisationTypeDestinationLookupDto
            {
                CtcAuthorisationTypeDestinationLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
