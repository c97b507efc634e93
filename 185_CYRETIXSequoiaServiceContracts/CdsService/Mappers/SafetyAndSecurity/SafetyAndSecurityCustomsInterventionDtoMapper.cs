namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers.SafetyAndSecurity
{
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto.SafetyAndSecurity;
    using Omu.ValueInjecter;

    /// <summary>
    /// The safety and security customs intervention dto mapper.
    /// </summary>
    public static class SafetyAndSecurityCustomsInterventionDtoMapper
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
        /// The <see cref="ISafetyAndSecurityCustomsIntervention"/>.
        /// </returns>
        public static ISafetyAndSecurityCustomsIntervention ToDomain(this SafetyAndSecurityCustomsInterventionDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var customsIntervention = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityCustomsIntervention>(dto.SafetyAndSecurityCustomsInterventionId);

            customsIntervention.InjectFrom(dto);

            return customsIntervention;
        }

        /// <summary>
        /// The to dto.
        /// </summary>
        /// <param name="domain">
        /// The domain.
        /// </param>
        /// <returns>
        /// The <see cref="SafetyAndSecurityCustomsInterventionDto"/>.
        /// </returns>
        public static SafetyAndSecurityCustomsInterventionDto ToDto(this ISafetyAndSecurityCustomsIntervention domain)
        {
            if (domain == null)
            {
                return null;
            }

            SafetyAndSecurityCustomsInterventionDto dto = new SafetyAndSecurityCustomsInterventionDto();

            dto.InjectFrom(domain);

            dto.SafetyAndSecurityCustomsInterventionId = domain.Id;

            return dto;
        }
    }
}
