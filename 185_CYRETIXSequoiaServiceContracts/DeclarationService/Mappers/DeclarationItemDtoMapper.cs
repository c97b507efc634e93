using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class DeclarationItemDtoMapper
    {
        public static IDeclarationItem ToDomain(this DeclarationItemDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationItem>(dto.ItemId);
            domain.InjectFrom(dto);
            domain.Id = dto.ItemId;

            if (dto.ItemResponse != null)
            {
                domain.ItemResponse = dto.ItemResponse.ToDomain(domainEntitiesProvider);
            }

            // The three child collections on the DTO are iterated with no null check, so each must
            // be non-null or a NullReferenceException is thrown; an empty collection simply adds
            // nothing.
            foreach (var taxLineDto in dto.TaxLines)
            {
                var taxLine = taxLineDto.ToDomain(domainEntitiesProvider);
                // Parent is set to the item being built, so each child refers to the item that
                // owns it.
                taxLine.Parent = domain;
                domain.TaxLines.Add(taxLine);
            }

            foreach (var documentDto in dto.Documents)
            {
                var document = documentDto.ToDomain(domainEntitiesProvider);
                document.Parent = domain;
                domain.Documents.Add(document);
            }

            foreach (var aiStatementDto in dto.AiStatements)
            {
                var aiStatement = aiStatementDto.ToDomain(domainEntitiesProvider);
                aiStatement.Parent = domain;
                domain.AiStatements.Add(aiStatement);
            }

            return domain;
        }

        public static DeclarationItemDto ToDto(this IDeclarationItem domain)
        {
            var dto = new DeclarationItemDto();
            dto.InjectFrom(domain);
            dto.ItemId = domain.Id;

            if (domain.ItemResponse != null)
            {
                dto.ItemResponse = domain.ItemResponse.ToDto();
            }

            foreach (var taxLine in domain.TaxLines)
            {
                dto.TaxLines.Add(taxLine.ToDto());
            }

            foreach (var document in domain.Documents)
            {
                dto.Documents.Add(document.ToDto());
            }

            foreach (var aiStatement in domain.AiStatements)
            {
                dto.AiStatements.Add(aiStatement.ToDto());
            }

            return dto;
        }
    }
}
