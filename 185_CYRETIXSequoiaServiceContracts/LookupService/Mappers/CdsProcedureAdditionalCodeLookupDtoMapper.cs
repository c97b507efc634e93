namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    using Dto;
    using Common.Domain.Entities.Lookup;
    using Common.Domain.Factories;
    using Omu.ValueInjecter;

    /// <summary>
    /// CDS procedure additional code lookup DTO mapper.
    /// </summary>
    public static class CdsProcedureAdditionalCodeLookupDtoMapper
    {
        /// <summary>
        /// Convert dto to domain.
        /// </summary>
        /// <param name="dto">The dto.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>The domain.</returns>
        public static ICdsProcedureAdditionalCodeLookup ToDomain(this CdsProcedureAdditionalCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsProcedureAdditionalCodeLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }

        /// <summary>
        /// Converts domain to dto.
        /// </summary>
        /// <param name="domain">The domain.</param>
        /// <returns>The dto.</returns>
        public static CdsProcedureAdditionalCodeLookupDto ToDto(this ICdsProcedureAdditionalCodeLookup domain)
        {
            var dto = new CdsProcedureAdditionalCodeLookupDto();
            dto.InjectFrom(domain);
            dto.Id = domain.Id;
            return dto;
        }
    }
}
