namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using Omu.ValueInjecter;

    /// <summary>
    /// The CDS Guarantee Dto mapper class.
    /// </summary>
    public static class CdsGuaranteeDtoMapper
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
        /// The <see cref="ICdsGuarantee"/>.
        /// </returns>
        public static ICdsGuarantee ToDomain(this CdsGuaranteeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsGuarantee daguarantee = domainEntitiesProvider.CreateSequoiaEntity<ICdsGuarantee>(dto.CdsGuaranteeId);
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
        /// The <see cref="CdsGuaranteeDto"/>.
        /// </returns>
        public static CdsGuaranteeDto ToDto(this ICdsGuarantee domain)
        {
            CdsGuaranteeDto dto = new CdsGuaranteeDto();
            dto.InjectFrom(domain);
            dto.CdsGuaranteeId = domain.Id;
            return dto;
        }
    }
}
