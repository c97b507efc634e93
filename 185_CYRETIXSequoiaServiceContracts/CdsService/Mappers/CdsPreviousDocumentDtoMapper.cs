namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using Omu.ValueInjecter;

    /// <summary>
    /// The CDS Previous Document Dto mapper class.
    /// </summary>
    public static class CdsPreviousDocumentDtoMapper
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
        /// The <see cref="ICdsPreviousDocument"/>.
        /// </returns>
        public static ICdsPreviousDocument ToDomain(this CdsPreviousDocumentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsPreviousDocument daguarantee = domainEntitiesProvider.CreateSequoiaEntity<ICdsPreviousDocument>(dto.CdsPreviousDocumentId);
            daguarantee.InjectFrom(dto);
            return daguarantee;
        }

        /// <summary>
        /// The to dto.
        /// </summary>
        /// <param name="domain">
        /// The domain.
        /// </param>
        /// <returns>
        /// The <see cref="CdsPreviousDocumentDto"/>.
        /// </returns>
        public static CdsPreviousDocumentDto ToDto(this ICdsPreviousDocument domain)
        {
            CdsPreviousDocumentDto dto = new CdsPreviousDocumentDto();
            dto.InjectFrom(domain);
            dto.CdsPreviousDocumentId = domain.Id;
            return dto;
        }
    }
}
