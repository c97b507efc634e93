namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using Omu.ValueInjecter;

    /// <summary>
    /// The CDS Procedure Code Dto mapper class.
    /// </summary>
    public static class CdsProcedureCodeDtoMapper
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
        /// The <see cref="ICdsProcedureCode"/>.
        /// </returns>
        public static ICdsProcedureCode ToDomain(this CdsProcedureCodeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICdsProcedureCode daguarantee = domainEntitiesProvider.CreateSequoiaEntity<ICdsProcedureCode>(dto.CdsProcedureCodeId);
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
        /// The <see cref="CdsProcedureCodeDto"/>.
        /// </returns>
        public static CdsProcedureCodeDto ToDto(this ICdsProcedureCode domain)
        {
            CdsProcedureCodeDto dto = new CdsProcedureCodeDto();
            dto.InjectFrom(domain);
            dto.CdsProcedureCodeId = domain.Id;
            return dto;
        }
    }
}
