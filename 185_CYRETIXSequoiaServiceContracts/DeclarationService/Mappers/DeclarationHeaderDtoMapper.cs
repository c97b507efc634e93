using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class DeclarationHeaderDtoMapper
    {
        public static IDeclarationHeader ToDomain(this DeclarationHeaderDto declarationHeaderDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity with DeclarationId as its key before any values are
            // copied onto it.
            var declarationHeader = domainEntitiesProvider.CreateSequoiaEntity<IDeclarationHeader>(declarationHeaderDto.DeclarationId);
            declarationHeader.InjectFrom(declarationHeaderDto);
            // This is set after InjectFrom, so Id ends up holding DeclarationId whatever the
            // injection wrote; a DTO with DeclarationId 42 yields an entity with Id 42.
            declarationHeader.Id = declarationHeaderDto.DeclarationId;

            // A null nested DTO is skipped, so Consignee stays as the factory and injection left
            // it; the same pattern holds for the four nested properties below.
            if (declarationHeaderDto.Consignee != null)
            {
                declarationHeader.Consignee = declarationHeaderDto.Consignee.ToDomain(domainEntitiesProvider);
            }

            if (declarationHeaderDto.Consignor != null)
            {
                declarationHeader.Consignor = declarationHeaderDto.Consignor.ToDomain(domainEntitiesProvider);
            }

            if (declarationHeaderDto.Declarant != null)
            {
                declarationHeader.Declarant = declarationHeaderDto.Declarant.ToDomain(domainEntitiesProvider);
            }

            if (declarationHeaderDto.Premises != null)
            {
                declarationHeader.Premises = declarationHeaderDto.Premises.ToDomain(domainEntitiesProvider);
            }

            if (declarationHeaderDto.AcceptanceResponse != null)
            {
                declarationHeader.AcceptanceResponse = declarationHeaderDto.AcceptanceResponse.ToDomain(domainEntitiesProvider);
            }

            if (declarationHeaderDto.DeclarationItemIds != null)
            {
                // Ids are appended to the entity's existing DeclarationItemIds collection, which
                // must already be non-null; anything already in it is kept.
                declarationHeaderDto.DeclarationItemIds.ToList().ForEach(itemId => declarationHeader.DeclarationItemIds.Add(itemId));
            }

            if (declarationHeaderDto.AiStatements != null)
            {
                // Each statement is converted with the same provider and added in source order.
                declarationHeaderDto.AiStatements.ToList().ForEach(aiStatement =>
                    declarationHeader.AiStatements.Add(aiStatement.ToDomain(domainEntitiesProvider)));
            }

            return declarationHeader;
        }

        public static DeclarationHeaderDto ToDto(this IDeclarationHeader declarationHeader)
        {
            var declarationHeaderDto = new DeclarationHeaderDto();
            declarationHeaderDto.InjectFrom(declarationHeader);
            declarationHeaderDto.DeclarationId = declarationHeader.Id;

            if (declarationHeader.Consignee != null)
            {
                declarationHeaderDto.Consignee = declarationHeader.Consignee.ToDto();
            }

            if (declarationHeader.Consignor != null)
            {
                declarationHeaderDto.Consignor = declarationHeader.Consignor.ToDto();
            }

            if (declarationHeader.Declarant != null)
            {
                declarationHeaderDto.Declarant = declarationHeader.Declarant.ToDto();
            }

            if (declarationHeader.Premises != null)
            {
                declarationHeaderDto.Premises = declarationHeader.Premises.ToDto();
            }

            if (declarationHeader.AcceptanceResponse != null)
            {
                declarationHeaderDto.AcceptanceResponse = declarationHeader.AcceptanceResponse.ToDto();
            }

            // A null source collection leaves the DTO's collection untouched; a non-null one is
            // appended element by element, which needs the DTO to have its own DeclarationItemIds
            // and AiStatements collections already created.
            if (declarationHeader.DeclarationItemIds != null)
            {
                declarationHeader.DeclarationItemIds.ToList().ForEach(itemId => declarationHeaderDto.DeclarationItemIds.Add(itemId));
            }

            if (declarationHeader.AiStatements != null)
            {
                declarationHeader.AiStatements.ToList().ForEach(aiStatement =>
                    declarationHeaderDto.AiStatements.Add(aiStatement.ToDto()));
            }

            return declarationHeaderDto;
        }
    }
}
