/*
 * Maps an additional-information item's Code and Text between the domain interface and its DTO in
 * both directions, and a null input in either direction gives null.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsAdditionalInformationDtoMapper
    {
        public static IcsAdditionalInformationDto ToDto(this IIcsAdditionalInformation domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }
            var dto = new IcsAdditionalInformationDto()
            {
                Code = domainObject.Code,
                Text = domainObject.Text
            };
            return dto;
        }

        public static IIcsAdditionalInformation ToDomain(this IcsAdditionalInformationDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }
            // Each call creates a new entity through the provider, so two DTOs never end up
            // sharing one domain instance.
            var icsAdditionalInformation = domainEntitiesProvider.CreateSequoiaEntity<IIcsAdditionalInformation>();
            icsAdditionalInformation.Code = publicDto.Code;
            icsAdditionalInformation.Text = publicDto.Text;
            return icsAdditionalInformation;
        }
    }
}
