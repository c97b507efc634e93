/*
 * Extension methods convert between QuanebexRelatedDeclarationDto and the
 * IQuanebexRelatedDeclaration domain entity, copying matching properties with ValueInjecter and
 * bridging the one name difference, the DTO's DeclarationId against the entity's Id.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class QuanebexRelatedDeclarationDtoMapper
    {
        public static IQuanebexRelatedDeclaration ToDomain(this QuanebexRelatedDeclarationDto quanebexRelatedDeclarationDto,
                                                       IDomainEntitiesProvider domainEntitiesProvider)
        {
            var quanebexRelatedDeclaration = domainEntitiesProvider.CreateSequoiaEntity<IQuanebexRelatedDeclaration>(quanebexRelatedDeclarationDto.DeclarationId);

            // InjectFrom copies properties whose names and types match; Id is set afterwards
            // because the DTO names it DeclarationId, so the plain copy would not fill it.
            quanebexRelatedDeclaration.InjectFrom(quanebexRelatedDeclarationDto);
            quanebexRelatedDeclaration.Id = quanebexRelatedDeclarationDto.DeclarationId;

            return quanebexRelatedDeclaration;
        }

        public static QuanebexRelatedDeclarationDto ToDto(this IQuanebexRelatedDeclaration quanebexRelatedDeclaration)
        {
            var quanebexRelatedDeclarationDto = new QuanebexRelatedDeclarationDto();
            quanebexRelatedDeclarationDto.InjectFrom(quanebexRelatedDeclaration);
            quanebexRelatedDeclarationDto.DeclarationId = quanebexRelatedDeclaration.Id;

            return quanebexRelatedDeclarationDto;
        }
    }
}
