using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsResponseIE3N03DtoMapper
    {
        public static IcsResponseIE3N03Dto ToDto(this IIcsResponseIE3N03 domainObject)
        {
            if (domainObject == null) return null;

            var icsResponseIE3N03Dto = new IcsResponseIE3N03Dto();
            icsResponseIE3N03Dto.CompletionDateAndTime = domainObject.CompletionDateAndTime;
            return icsResponseIE3N03Dto;
        }

        public static IIcsResponseIE3N03 ToDomain(this IcsResponseIE3N03Dto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null) return null;

            // Creation goes through the provider because the domain type is an interface, so a
            // provider must be supplied whenever the DTO is not null.
            var icsResponseIE3N03Domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsResponseIE3N03>();
            icsResponseIE3N03Domain.CompletionDateAndTime = publicDto.CompletionDateAndTime;
            return icsResponseIE3N03Domain;
        }
    }
}
