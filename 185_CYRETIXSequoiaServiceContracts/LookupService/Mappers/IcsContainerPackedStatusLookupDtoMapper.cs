namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;

    public static class IcsContainerPackedStatusLookupDtoMapper
    {
        public static IIcsContainerPackedStatusLookup ToDomain(this IcsContainerPackedStatusLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsContainerPackedStatusLookup>(dto.IcsContainerPackedStatusLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static IcsContainerPackedStatusLookupDto ToDto(this IIcsContainerPackedStatusLookup domain)
        {
            // ToDto needs no provider, since it only reads domain.Id, Code, Description and
            // ValidFrom.
            return new IcsContainerPackedStatusLookupDto
            {
                IcsContainerPackedStatusLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
