/*
 * Converts an AI statement between DTO and domain entity. On the way in, the DTO's
 * CpcAiStatementId is the id handed to the provider. On the way out, the domain Id is copied back
 * into CpcAiStatementId.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Mappers
{
    public static class CpcAiStatementDtoMapper
    {
        public static ICpcAiStatement ToDomain(this CpcAiStatementDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICpcAiStatement>(dto.CpcAiStatementId);
            domain.InjectFrom(dto);
            return domain;
        }

        public static CpcAiStatementDto ToDto(this ICpcAiStatement domain)
        {
            var target = new CpcAiStatementDto();
            target.InjectFrom(domain);
            // This is set after injection, so the DTO key always holds domain.Id.
            target.CpcAiStatementId = domain.Id;
            return target;
        }
    }
}
