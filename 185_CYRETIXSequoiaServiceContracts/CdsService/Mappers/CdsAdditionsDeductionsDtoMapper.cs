namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using Omu.ValueInjecter;

    /// <summary>
    /// The CDS Additions and Deductions Dto mapper class.
    /// </summary>
    public static class CdsAdditionsDeductionsDtoMapper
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
        /// The <see cref="ICdsAdditionsDeductions"/>.
        /// </returns>
        public static ICdsAdditionsDeductions ToDomain(this CdsAdditionsDeductionsDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var cdsAdditionsDeductions = domainEntitiesProvider.CreateSequoiaEntity<ICdsAdditionsDeductions>(dto.CdsAdditionsDeductionsId);
            cdsAdditionsDeductions.InjectFrom(dto);
            return cdsAdditionsDeductions;
        }

        /// <summary>
        /// The to dto.
        /// </summary>
        /// <param name="domain">
        /// The domain.
        /// </param>
        /// <returns>
        /// The <see cref="CdsAdditionsDeductionsDto"/>.
        /// </returns>
        public static CdsAdditionsDeductionsDto ToDto(this ICdsAdditionsDeductions domain)
        {
            var dto = new CdsAdditionsDeductionsDto();
            dto.InjectFrom(domain);
            dto.CdsAdditionsDeductionsId = domain.Id;
            return dto;
        }
    }
}
