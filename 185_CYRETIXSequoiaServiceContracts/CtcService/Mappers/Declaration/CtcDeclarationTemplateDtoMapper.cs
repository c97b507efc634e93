namespace CYRETIX.Sequoia.Service.Contracts.CtcService.Mappers.Declaration
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Ctc.Declaration;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.CtcService.Dto.Declaration;

    /// <summary>
    /// Provides methods to map a <see cref="CtcDeclarationTemplateDto"/> data contract to a <see cref="ICtcDeclarationTemplate"/> 
    /// domain entity, and vice versa.
    /// </summary>
    public static class CtcDeclarationTemplateDtoMapper
    {
        /// <summary>
        /// Converts a <see cref="ICtcDeclarationTemplate"/> domain entity to a <see cref="CtcDeclarationTemplateDto"/> data contract.
        /// </summary>
        /// <param name="domainObject">The <see cref="ICtcDeclarationTemplate"/> domain entity.</param>
        /// <returns>The <see cref="CtcDeclarationTemplateDto"/> data contract.</returns>
        public static CtcDeclarationTemplateDto ToDto(this ICtcDeclarationTemplate domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            var dto = new CtcDeclarationTemplateDto();

            dto.CtcDeclarationTemplateId = domainObject.Id;
            dto.Description = domainObject.Description;
            dto.Name = domainObject.Name;
            dto.DeclarationTemplate = domainObject.DeclarationTemplate.ToDto();

            return dto;
        }

        /// <summary>
        /// Converts a <see cref="CtcDeclarationTemplateDto"/> data contract to a <see cref="ICtcDeclarationTemplate"/> domain entity.
        /// </summary>
        /// <param name="publicDto">The <see cref="CtcDeclarationTemplateDto"/> data contract.</param>
        /// <param name="domainEntitiesProvider">The <see cref="IDomainEntitiesProvider"/> instance which creates the domain
        /// entity.</param>
        /// <returns>The <see cref="ICtcDeclarationTemplate"/> domain entity.</returns>
        public static ICtcDeclarationTemplate ToDomain(this CtcDeclarationTemplateDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            var domainDeclarationTemplate = domainEntitiesProvider.CreateSequoiaEntity<ICtcDeclarationTemplate>();

            domainDeclarationTemplate.Id = publicDto.CtcDeclarationTemplateId;
            domainDeclarationTemplate.Description = publicDto.Description;
            domainDeclarationTemplate.Name = publicDto.Name;
            domainDeclarationTemplate.DeclarationTemplate = publicDto.DeclarationTemplate.ToDomain(domainEntitiesProvider);

            return domainDeclarationTemplate;
        }
    }
}
