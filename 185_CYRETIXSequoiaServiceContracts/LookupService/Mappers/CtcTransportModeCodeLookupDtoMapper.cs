/*
 * Translates transport mode code lookups between DTO and domain entity in both directions, using
 * the id, Code, Description and ValidFrom members.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcTransportModeCodeLookupDtoMapper
    {
        public static ICtcTransportModeCodeLookup ToDomain(this CtcTransportModeCodeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider supplies the entity for the DTO's id, and the three assignments that
            // follow replace its Code, Description and ValidFrom with the DTO values. A null dto
            // or provider throws here.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcTransportModeCodeLookup>(dto.CtcTransportModeCodeLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        /// <summary>
        /// A null domain throws NullReferenceException.
        /// </summary>
        public static CtcTransportModeCodeLookupDto ToDto(this ICtcTransportModeCodeLookup domain)
        {
            return new CtcTransportModeCodeLookupDto
            {
                CtcTransportModeCodeLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
