using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Dto;
namespace CYRETIX.Sequoia.Service.Contracts.IcsDeclarationService.Mapping
{
    public static class IcsDeclarationTemplateDtoMapper
    {
        public static IcsDeclarationTemplateDto ToDto(this IIcsDeclarationTemplate domainObject)
        {
            if (domainObject == null) return null;

            var icsDeclarationTemplateDto = new IcsDeclarationTemplateDto();
            icsDeclarationTemplateDto.IcsDeclarationTemplateId = domainObject.Id;
            // When the declaration is null, the DTO's Declaration is not assigned and keeps its
            // default value.
            if (domainObject.Declaration != null) icsDeclarationTemplateDto.Declaration = domainObject.Declaration.ToDto();
            icsDeclarationTemplateDto.Name = domainObject.Name;
            icsDeclarationTemplateDto.Description = domainObject.Description;
            return icsDeclarationTemplateDto;
        }

        public static IIcsDeclarationTemplate ToDomain(this IcsDeclarationTemplateDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null) return null;

            var icsDeclarationTemplateDomain = domainEntitiesProvider.CreateSequoiaEntity<IIcsDeclarationTemplate>();
            icsDeclarationTemplateDomain.Id = publicDto.IcsDeclarationTemplateId;
            if (publicDto.Declaration != null) icsDeclarationTemplateDomain.Declaration = publicDto.Declaration.ToDomain(domainEntitiesProvider);
            icsDeclarationTemplateDomain.Name = publicDto.Name;
            icsDeclarationTemplateDomain.Description = publicDto.Description;
            return icsDeclarationTemplateDomain;
        }
    }
}
