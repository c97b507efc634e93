namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using Omu.ValueInjecter;

    /// <summary>
    /// The CDS Supply Chain Actor Dto mapper class.
    /// </summary>
    public static class CdsSupplyChainActorDtoMapper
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
        /// The <see cref="ICdsSupplyChainActor"/>.
        /// </returns>
        public static ICdsSupplyChainActor ToDomain(this CdsSupplyChainActorDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var cdsSupplyChainActor = domainEntitiesProvider.CreateSequoiaEntity<ICdsSupplyChainActor>(dto.CdsSupplyChainActorId);
            cdsSupplyChainActor.InjectFrom(dto);
            return cdsSupplyChainActor;
        }

        /// <summary>
        /// The to dto.
        /// </summary>
        /// <param name="domain">
        /// The domain.
        /// </param>
        /// <returns>
        /// The <see cref="CdsSupplyChainActorDto"/>.
        /// </returns>
        public static CdsSupplyChainActorDto ToDto(this ICdsSupplyChainActor domain)
        {
            var dto = new CdsSupplyChainActorDto();
            dto.InjectFrom(domain);
            dto.CdsSupplyChainActorId = domain.Id;
            return dto;
        }
    }
}
