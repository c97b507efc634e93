namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using Omu.ValueInjecter;

    /// <summary>
    /// The CDS transport mode dto mapper class.
    /// </summary>
    public static class CdsTransportModeDtoMapper
    {
        /// <summary>
        /// Adapts a domain object to a DTO.
        /// </summary>
        /// <param name="domainObject">The domain object.</param>
        /// <returns>The DTO.</returns>
        public static CdsTransportModeDto ToDto(this ICdsTransportMode domainObject)
        {
            CdsTransportModeDto dto = new CdsTransportModeDto { CdsTransportModeId = domainObject.Id };
            dto.InjectFrom(domainObject);
            return dto;
        }

        /// <summary>
        /// Adapts a DTO to a domain object.
        /// </summary>
        /// <param name="dto">The DTO.</param>
        /// <param name="domainEntitiesProvider">The domain entity provider.</param>
        /// <returns>The domain object.</returns>
        public static ICdsTransportMode ToDomain(this CdsTransportModeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsTransportMode transportMode = domainEntitiesProvider.CreateSequoiaEntity<ICdsTransportMode>(dto.CdsTransportModeId);
            transportMode.InjectFrom(dto);
            return transportMode;
        }
    }
}
