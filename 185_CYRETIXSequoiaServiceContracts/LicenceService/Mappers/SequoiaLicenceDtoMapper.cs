/*
 * Converts between the licence DTO and the domain ISequoiaLicence as extension methods. Each
 * direction builds a fresh target and lets ValueInjecter's InjectFrom copy the properties whose
 * names and types match. Properties without a match keep the target's defaults.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Licence;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LicenceService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LicenceService.Mappers
{
    public static class SequoiaLicenceDtoMapper
    {
        public static ISequoiaLicence ToDomain(this SequoiaLicenceDto sequoiaLicenceDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The domain entity comes from the provider, so the provider decides its concrete
            // type.
            var sequoiaLicence = domainEntitiesProvider.CreateSequoiaEntity<ISequoiaLicence>();
            sequoiaLicence.InjectFrom(sequoiaLicenceDto);

            return sequoiaLicence;
        }

        public static SequoiaLicenceDto ToDto(this ISequoiaLicence sequoiaLicence)
        {
            var sequoiaLicenceDto = new SequoiaLicenceDto();
            sequoiaLicenceDto.InjectFrom(sequoiaLicence);
            
            return sequoiaLicenceDto;
        }
    }
}
