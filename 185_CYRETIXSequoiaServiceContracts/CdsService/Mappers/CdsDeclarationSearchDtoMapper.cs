namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using Omu.ValueInjecter;

    /// <summary>
    /// The CDS Declaration search Dto mapper.
    /// </summary>
    public static class CdsDeclarationSearchDtoMapper
    {
        /// <summary>
        /// The to domain.
        /// </summary>
        /// <param name="dto">
        /// The dto.
        /// </param>
        /// <param name="domainEntitiesProvider">
        /// The domain entities provider.
        /// </param>
        /// <returns>
        /// The <see cref="ICdsDeclarationSearch"/>.
        /// </returns>
        public static ICdsDeclarationSearch ToDomain(this CdsDeclarationSearchDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var cdsDeclarationSearchResult = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationSearch>(dto.CdsDeclarationSearchId);
            cdsDeclarationSearchResult.InjectFrom(dto);
            cdsDeclarationSearchResult.Id = dto.CdsDeclarationSearchId;
            return cdsDeclarationSearchResult;
        }

        /// <summary>
        /// The to dto.
        /// </summary>
        /// <param name="domain">
        /// The domain.
        /// </param>
        /// <returns>
        /// The <see cref="CdsDeclarationSearchDto"/>.
        /// </returns>
        public static CdsDeclarationSearchDto ToDto(this ICdsDeclarationSearch domain)
        {
            CdsDeclarationSearchDto dto = new CdsDeclarationSearchDto();
            dto.InjectFrom(domain);
            dto.CdsDeclarationSearchId = domain.Id;
            return dto;
        }
    }
}
