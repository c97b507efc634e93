/*
 * Converts a document between CrmDocumentDto and ICrmDocument. The DTO's Account is mapped to the
 * entity's Parent, and the code and status lookups are mapped separately. Each nested part is
 * skipped when it is null, so any of them can be missing on their own.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CrmService.Mappers
{
    using Omu.ValueInjecter;

    using CYRETIX.Sequoia.Common.Domain.Entities.Crm;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using LookupService.Mappers;
    using Dto;

    public static class CrmDocumentDtoMapper
    {
        public static ICrmDocument ToDomain(this CrmDocumentDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var entity = domainEntitiesProvider.CreateSequoiaEntity<ICrmDocument>(dto.CrmDocumentId);
            entity.InjectFrom(dto);
            entity.Id = dto.CrmDocumentId;

            if (dto.Account != null)
            {
                // The account DTO becomes the document's Parent, with a new account entity built
                // on each call.
                entity.Parent = AccountDtoMapper.ToDomain(dto.Account, domainEntitiesProvider);
            }

            if (dto.DocumentCodeLookup != null)
            {
                // The code and status lookups are checked separately, so a document can have one
                // lookup without the other.
                entity.DocumentCodeLookup = dto.DocumentCodeLookup.ToDomain(domainEntitiesProvider);
            }

            if (dto.DocumentStatusLookup != null)
            {
                entity.DocumentStatusLookup = dto.DocumentStatusLookup.ToDomain(domainEntitiesProvider);
            }

            return entity;
        }

        public static CrmDocumentDto ToDto(this ICrmDocument domain)
        {
            var dto = new CrmDocumentDto();
            dto.InjectFrom(domain);
            dto.CrmDocumentId = domain.Id;

            if (domain.Parent != null)
            {
                // The cast requires Parent to be an IAccount; a parent of any other type throws
                // InvalidCastException.
                dto.Account = AccountDtoMapper.ToDto((IAccount) domain.Parent);
            }

            if (domain.DocumentCodeLookup != null)
            {
                dto.DocumentCodeLookup = domain.DocumentCodeLookup.ToDto();
            }

            if (domain.DocumentStatusLookup != null)
            {
                dto.DocumentStatusLookup = domain.DocumentStatusLookup.ToDto();
            }

            return dto;
        }
    }
}
