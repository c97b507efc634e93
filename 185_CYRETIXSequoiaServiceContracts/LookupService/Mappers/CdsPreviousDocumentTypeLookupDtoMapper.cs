namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;
    using Omu.ValueInjecter;

    /// <summary>
    /// CDS previous document type lookup DTO mapper.
    /// </summary>
    public static class CdsPreviousDocumentTypeLookupDtoMapper
    {
        /// <summary>
        /// Convert dto to domain.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The domain.</returns>
        public static ICdsPreviousDocumentTypeLookup ToDomain(this CdsPreviousDocumentTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocumentTypeLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }

        /// <summary>
        /// Converts domain to dto.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <returns>The dto.</returns>
        public static CdsPreviousDocumentTypeLookupDto ToDto(this ICdsPreviousDocumentTypeLookup domain)
        {
            var dto = new CdsPreviousDocumentTypeLookupDto();
            dto.InjectFrom(domain);
            dto.Id = domain.Id;
            return dto;
        }
    }
}
