namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using Omu.ValueInjecter;

    /// <summary>
    /// The CDS transport type dto mapper class.
    /// </summary>
    public static class CdsTransportTypeDtoMapper
    {
        /// <summary>
        /// Adapts a domain object to a DTO.
        /// </summary>
        /// <param name="domainObject">The domain object.</param>
        /// <returns>The DTO.</returns>
        public static CdsTransportTypeDto ToDto(this ICdsTransportType domainObject)
        {
            CdsTransportTypeDto dto = new CdsTransportTypeDto { CdsTransportTypeId = domainObject.Id };
            dto.InjectFrom(domainObject);
            return dto;
        }

        /// <summary>
        /// Adapts a DTO to a domain object.
        /// </summary>
        /// <param name="dto">The DTO.</param>
        /// <param name="domainEntitiesProvider">The domain entity provider.</param>
        /// <returns>The domain object.</returns>
        public static ICdsTransportType ToDomain(this CdsTransportTypeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsTransportType transportType = domainEntitiesProvider.CreateSequoiaEntity<ICdsTransportType>(dto.CdsTransportTypeId);
            transportType.InjectFrom(dto);
            return transportType;
        }
    }
}
