using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class DeclarationTypeLookupDtoMapper
    {
        public static IDeclarationTypeLookup ToDomain(this DeclarationTypeLookupDto declarationTypeLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var sequoiaEntity = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationTypeLookup>(declarationTypeLookupDto.Id);

            sequoiaEntity.InjectFrom(declarationTypeLookupDto);

            return sequoiaEntity;
        }

        public static DeclarationTypeLookupDto ToDto(this IDeclarationTypeLookup domain)
        {
            var dto = new DeclarationTypeLookupDto();

            dto.InjectFrom(domain);
            // Set after the copy, so the Id on the returned DTO is always the domain entity's.
            dto.Id = domain.Id;

            return dto;
        }
    }
}
