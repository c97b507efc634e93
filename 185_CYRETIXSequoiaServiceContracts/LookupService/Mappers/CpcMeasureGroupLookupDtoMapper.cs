using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CpcMeasureGroupLookupDtoMapper
    {
        public static ICpcMeasureGroupLookup ToDomain(this CpcMeasureGroupLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            ICpcMeasureGroupLookup domain = domainEntitiesProvider.CreateSequoiaEntity<ICpcMeasureGroupLookup>(dto.Id);

            // Only a non-empty Code is trimmed and copied, so "  A1 " becomes "A1" and "   "
            // becomes an empty string; a null or empty Code leaves the entity's Code as the
            // provider created it.
            if (!string.IsNullOrEmpty(dto.Code)) 
                domain.Code = dto.Code.Trim();

            domain.Description = dto.Description;

            // A null document list is skipped; otherwise documents are mapped in order into the
            // entity's MeasureDocuments collection, which must already exist.
            if (dto.MeasureDocuments != null)
            {
                foreach (var item in dto.MeasureDocuments)
                {
                    domain.MeasureDocuments.Add(DeclarationService.Mappers.MeasureDocumentDtoMapper.ToDomain(item,domainEntitiesProvider));
                }
            }

            return domain;
        }

        public static CpcMeasureGroupLookupDto ToDto(this ICpcMeasureGroupLookup domain)
        {
            var dto = new CpcMeasureGroupLookupDto();

            if (!string.IsNullOrEmpty(domain.Code)) 
                dto.Code = domain.Code.Trim();

            dto.Description = domain.Description;
            dto.Id = domain.Id;

            if (domain.MeasureDocuments != null)
            {
                // Documents keep their order, and the new DTO's MeasureDocuments collection must
                // already exist for Add to succeed.
                foreach (var item in domain.MeasureDocuments)
                {
                    dto.MeasureDocuments.Add(DeclarationService.Mappers.MeasureDocumentDtoMapper.ToDto(item));
                }
            }

            return dto;
        }
    }
}
