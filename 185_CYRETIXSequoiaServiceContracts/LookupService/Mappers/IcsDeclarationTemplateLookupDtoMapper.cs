using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class IcsDeclarationTemplateLookupDtoMapper
    {
        public static IIcsDeclarationTemplateLookup ToDomain(this IcsDeclarationTemplateLookupDto icsDeclarationTemplateLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IIcsDeclarationTemplateLookup>(icsDeclarationTemplateLookupDto.Id);
            domain.InjectFrom(icsDeclarationTemplateLookupDto);
            return domain;
        }

        public static IcsDeclarationTemplateLookupDto ToDto(this IIcsDeclarationTemplateLookup domain)
        {
            var dto = new IcsDeclarationTemplateLookupDto();
            dto.InjectFrom(domain);
            // Set after injection so the DTO's Id always equals the domain Id, whatever injection
            // copied.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
