namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using Omu.ValueInjecter;

    /// <summary>
    /// CDS Representation Dto Mapper.
    /// </summary>
    public static class CdsRepresentationDtoMapper
    {
        /// <summary>
        /// Maps CDS Representation Dto To Domain object.
        /// </summary>
        /// <param name="dto">CDS Representation Dto.</param>
        /// <param name="domainEntitiesProvider">Domain entities provider.</param>
        /// <returns>Domain object.</returns>
        public static ICdsRepresentation ToDomain(this CdsRepresentationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var cdsRepresentation = domainEntitiesProvider.CreateSequoiaEntity<ICdsRepresentation>(dto.CdsRepresentationId);
            cdsRepresentation.InjectFrom(dto);
            return cdsRepresentation;
        }

        /// <summary>
        /// Maps domain object to CDS Representation Dto.
        /// </summary>
        /// <param name="domain">Domain object.</param>
        /// <returns>CDS Representation Dto.</returns>
        public static CdsRepresentationDto ToDto(this ICdsRepresentation domain)
        {
            var dto = new CdsRepresentationDto();
            dto.InjectFrom(domain);
            dto.CdsRepresentationId = domain.Id;
            return dto;
        }
    }
}
