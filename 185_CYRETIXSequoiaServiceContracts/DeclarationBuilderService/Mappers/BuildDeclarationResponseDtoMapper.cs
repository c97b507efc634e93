/*
 * Converts build results in both directions between the wire DTO and the domain
 * IBuildDeclarationResponse, as extension methods. Each direction checks every member for null and
 * skips it. It maps the declaration and each associated entity through their own mappers and
 * copies error strings one by one. It replaces MetaData with a new Dictionary copy, so the two
 * sides do not share one dictionary instance.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationBuilderService.Mappers
{
    using System.Collections.Generic;
    using Common.Domain.Entities.DeclarationBuilder;
    using DeclarationService.Mappers;
    using Dto;
    using Events.Mappers;

    public static class BuildDeclarationResponseDtoMapper
    {
        public static IBuildDeclarationResponse ToDomain(this BuildDeclarationResponseDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider supplies the entity. BuildErrors and AssociatedEntities are added to
            // rather than assigned, so both must already be non-null on the entity it returns.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IBuildDeclarationResponse>();

            if (dto.Declaration != null)
            {
                domain.Declaration = dto.Declaration.ToDomain(domainEntitiesProvider);
            }

            if (dto.BuildErrors != null)
            {
                foreach (var buildError in dto.BuildErrors)
                {
                    domain.BuildErrors.Add(buildError);
                }
            }

            if (dto.AssociatedEntities != null)
            {
                foreach (var associatedEntity in dto.AssociatedEntities)
                {
                    domain.AssociatedEntities.Add(associatedEntity.ToDomain(domainEntitiesProvider));
                }
            }

            if (dto.MetaData != null)
            {
                domain.MetaData = new Dictionary<string, string>(dto.MetaData);
            }

            return domain;
        }

        public static BuildDeclarationResponseDto ToDto(this IBuildDeclarationResponse domain)
        {
            // The DTO constructor already creates all three collections, so the loops below can
            // Add directly. If the domain MetaData is null, the DTO keeps its empty dictionary.
            var dto = new BuildDeclarationResponseDto();

            if (domain.Declaration != null)
            {
                dto.Declaration = domain.Declaration.ToDto();
            }

            if (domain.BuildErrors != null)
            {
                foreach (var buildError in domain.BuildErrors)
                {
                    dto.BuildErrors.Add(buildError);
                }
            }

            if (domain.AssociatedEntities != null)
            {
                foreach (var associatedEntity in domain.AssociatedEntities)
                {
                    dto.AssociatedEntities.Add(associatedEntity.ToDto());
                }
            }

            if (domain.MetaData != null)
            {
                dto.MetaData = new Dictionary<string, string>(domain.MetaData);
            }

            return dto;
        }
    }
}
