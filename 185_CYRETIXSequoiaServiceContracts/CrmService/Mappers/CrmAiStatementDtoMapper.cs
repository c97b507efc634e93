/*
 * Converts an AI statement between its DTO and its domain entity. The DTO's Account is mapped to
 * the entity's Parent through AccountDtoMapper. The code lookup is mapped through the lookup
 * service mappers, and each nested object is converted only when it is present.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers
{
    using Omu.ValueInjecter;

    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using LookupService.Mappers;
    using Dto;

    public static class CrmAiStatementDtoMapper
    {
        public static ICrmAiStatement ToDomain(this CrmAiStatementDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ICrmAiStatement>(dto.CrmAiStatementId);
            entity.InjectFrom(dto);
            entity.Id = dto.CrmAiStatementId;

            if (dto.Account != null)
            {
                // Each call builds a new account entity, together with its addresses, from the
                // nested DTO.
                entity.Parent = AccountDtoMapper.ToDomain(dto.Account, domainEntitiesProvider);
            }

            if (dto.AiStatementCodeLookup != null)
            {
                entity.AiStatementCodeLookup = dto.AiStatementCodeLookup.ToDomain(domainEntitiesProvider);
            }

            return entity;
        }

        public static CrmAiStatementDto ToDto(this ICrmAiStatement domain)
        {
            var dto = new CrmAiStatementDto();
            dto.InjectFrom(domain);
            dto.CrmAiStatementId = domain.Id;

            if (domain.Parent != null)
            {
                // The cast requires the parent to be an IAccount; any other parent type throws
                // InvalidCastException.
                dto.Account = AccountDtoMapper.ToDto((IAccount) domain.Parent);
            }

            if (domain.AiStatementCodeLookup != null)
            {
                dto.AiStatementCodeLookup = domain.AiStatementCodeLookup.ToDto();
            }

            return dto;
        }
    }
}
