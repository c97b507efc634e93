namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using Omu.ValueInjecter;

    /// <summary>
    /// CDS Package Dto Mapper.
    /// </summary>
    public static class CdsPackageDtoMapper
    {
        /// <summary>
        /// Maps CDS Package Dto To Domain object.
        /// </summary>
        /// <param name="dto">CDS Package Dto.</param>
        /// <param name="domainEntitiesProvider">Domain entities provider.</param>
        /// <returns>Domain object.</returns>
        public static ICdsPackage ToDomain(this CdsPackageDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsPackage postcodeExceptionalLocation = domainEntitiesProvider.CreateSequoiaEntity<ICdsPackage>(dto.CdsPackageId);
            postcodeExceptionalLocation.InjectFrom(dto);
            return postcodeExceptionalLocation;
        }

        /// <summary>
        /// Maps domain object to CDS Package Dto.
        /// </summary>
        /// <param name="domain">Domain object.</param>
        /// <returns>CDS Package Dto.</returns>
        public static CdsPackageDto ToDto(this ICdsPackage domain)
        {
            CdsPackageDto dto = new CdsPackageDto();
            dto.InjectFrom(domain);
            dto.CdsPackageId = domain.Id;
            return dto;
        }
    }
}
