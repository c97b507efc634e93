namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;
    using Omu.ValueInjecter;

    /// <summary>
    /// CDS valuation method lookup DTO mapper.
    /// </summary>
    public static class CdsValuationMethodLookupDtoMapper
    {
        /// <summary>
        /// Convert dto to domain.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The domain.</returns>
        public static ICdsValuationMethodLookup ToDomain(this CdsValuationMethodLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsValuationMethodLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }

        /// <summary>
        /// Converts domain to dto.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <returns>The dto.</returns>
        public static CdsValuationMethodLookupDto ToDto(this ICdsValuationMethodLookup domain)
        {
            var dto = new CdsValuationMethodLookupDto();
            dto.InjectFrom(domain);
            return dto;
        }
    }
}
