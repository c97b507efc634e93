using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsResponseIE3N10DtoMapper
    {
        public static IcsResponseIE3N10Dto ToDto(this IIcsResponseIE3N10 domainObject)
        {
            if (domainObject == null) return null;

            var icsResponseIE3N10Dto = new IcsResponseIE3N10Dto();
            icsResponseIE3N10Dto.RegistrationDateAndTime = domainObject.RegistrationDateAndTime;
            return icsResponseIE3N10Dto;
        }

        public static IIcsResponseIE3N10 ToDomain(this IcsResponseIE3N10Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null) return null;

            // A provider is needed whenever the DTO is not null, because the domain object is
            // created through it rather than by a constructor.
            var icsResponseIE3N10Domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3N10>();
            icsResponseIE3N10Domain.RegistrationDateAndTime = publicDto.RegistrationDateAndTime;
            return icsResponseIE3N10Domain;
        }
    }
}
