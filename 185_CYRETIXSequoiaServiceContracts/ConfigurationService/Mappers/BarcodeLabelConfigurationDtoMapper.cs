/*
 * Converts barcode label configuration between the domain interface and its DTO, in both
 * directions. Each direction first copies same-named properties with ValueInjecter's InjectFrom.
 * It then sets the default house label type by hand, because the DTO stores it as an int while the
 * domain uses the BarcodeLabelType enum.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.ConfigurationService.Mappers
{
    public static class BarcodeLabelConfigurationDtoMapper
    {
        public static BarcodeLabelConfigurationDto ToDto(this IBarcodeLabelConfiguration domain)
        {
            var dto = new BarcodeLabelConfigurationDto();
            dto.InjectFrom(domain);
            dto.DefaultHouseBarcodeLabelType = (int)domain.DefaultHouseBarcodeLabelType;
            // A null source Image skips this assignment and leaves whatever InjectFrom put on the
            // target.
            if (domain.Image != null)
            {
                dto.Image = domain.Image;
            }
            return dto;
        }

        public static IBarcodeLabelConfiguration ToDomain(this BarcodeLabelConfigurationDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // No id is passed to the factory here.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IBarcodeLabelConfiguration>();
            domain.InjectFrom(dto);
            // Casting an int to an enum does no range check, so an int with no matching
            // BarcodeLabelType member is stored unchanged.
            domain.DefaultHouseBarcodeLabelType = (Common.Domain.Enum.BarcodeLabelType)dto.DefaultHouseBarcodeLabelType;
            if (dto.Image != null)
            {
                domain.Image = dto.Image;
            }
            return domain;
        }
    }
}
