namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    using System.Linq;
    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
    using Omu.ValueInjecter;

    /// <summary>
    /// The CDS Value Build Up Dto mapper class.
    /// </summary>
    public static class CdsValueBuildUpDtoMapper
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
        /// The <see cref="ICdsValueBuildUp"/>.
        /// </returns>
        public static ICdsValueBuildUp ToDomain(this CdsValueBuildUpDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var cdsValueBuildUp = domainEntitiesProvider.CreateSequoiaEntity<ICdsValueBuildUp>(dto.CdsValueBuildUpId);
            cdsValueBuildUp.InjectFrom(dto);

            if (dto.OtherAdditionsAndDeductions != null)
            {
                foreach (var addDedDto in dto.OtherAdditionsAndDeductions)
                {
                    cdsValueBuildUp.OtherAdditionsAndDeductions.Add(addDedDto.ToDomain(domainEntitiesProvider));
                }
            }

            return cdsValueBuildUp;
        }

        /// <summary>
        /// The to dto.
        /// </summary>
        /// <param name="domain">
        /// The domain.
        /// </param>
        /// <returns>
        /// The <see cref="CdsValueBuildUpDto"/>.
        /// </returns>
        public static CdsValueBuildUpDto ToDto(this ICdsValueBuildUp domain)
        {
            CdsValueBuildUpDto dto = new CdsValueBuildUpDto();
            dto.InjectFrom(domain);
            dto.CdsValueBuildUpId = domain.Id;

            if (domain.OtherAdditionsAndDeductions != null
                && domain.OtherAdditionsAndDeductions.Any())
            {
                foreach (var addDed in domain.OtherAdditionsAndDeductions)
                {
                    dto.OtherAdditionsAndDeductions.Add(addDed.ToDto());
                }
            }

            return dto;
        }
    }
}
