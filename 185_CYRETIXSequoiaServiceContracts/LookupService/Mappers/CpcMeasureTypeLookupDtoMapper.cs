/*
 * Maps CPC measure type lookups by copying Code, Description and, in ToDto, Id by hand instead of
 * by injection, trimming Code on the way. Any other property on either side is left at its
 * default.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CpcMeasureTypeLookupDtoMapper
    {
        public static ICpcMeasureTypeLookup ToDomain(this CpcMeasureTypeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var result = domainEntitiesProvider.CreateSequoiaEntity<ICpcMeasureTypeLookup>(dto.Id);

            // A null or empty Code is skipped and stays at the entity's default; otherwise it is
            // trimmed, so " AB " becomes "AB" and a whitespace-only "  " becomes "".
            if (!string.IsNullOrEmpty(dto.Code))
            {
                result.Code = dto.Code.Trim();
            }
            // Description is copied exactly, without trimming.
            result.Description = dto.Description;
            return result;
        }

        public static CpcMeasureTypeLookupDto ToDto(this ICpcMeasureTypeLookup domain)
        {
            var dto = new CpcMeasureTypeLookupDto();
            // The same trim rule applies in this direction, so Code values in either form are
            // stored without surrounding spaces.
            if (!string.IsNullOrEmpty(domain.Code))
            {
                dto.Code = domain.Code.Trim();
            }
            dto.Description = domain.Description;
            dto.Id = domain.Id;
            return dto;
        }
    }
}
