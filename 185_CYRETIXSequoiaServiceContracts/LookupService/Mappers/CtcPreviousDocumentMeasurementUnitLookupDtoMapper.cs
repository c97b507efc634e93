/*
 * Converts measurement-unit lookup entries between the service contract DTO and the domain entity,
 * in both directions, so a lookup can cross the service boundary and come back with the same id
 * and values.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcPreviousDocumentMeasurementUnitLookupDtoMapper
    {
        public static ICtcPreviousDocumentMeasurementUnitLookup ToDomain(this CtcPreviousDocumentMeasurementUnitLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's id goes to the provider, which builds the entity; the mapper then only
            // fills Code, Description and ValidFrom onto it, and any other entity property keeps
            // what the provider set.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcPreviousDocumentMeasurementUnitLookup>(dto.CtcPreviousDocumentMeasurementUnitLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            
            return domain;
        }

        public static CtcPreviousDocumentMeasurementUnitLookupDto ToDto(this ICtcPreviousDocumentMeasurementUnitLookup domain)
        {
            return new CtcPreviousDocumentMeasurementUnitLookupDto
            {
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom,
                CtcPreviousDocumentMeasurementUnitLookupId = domain.Id
            };
        }
    }
}
