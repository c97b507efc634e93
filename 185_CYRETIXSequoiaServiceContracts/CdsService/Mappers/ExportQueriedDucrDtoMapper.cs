/*
 * Converts a queried DUCR between the DTO and the domain entity, copying the UCR, parent MUCR,
 * declaration id, route of entry, status of entry and package total. Null input yields null in
 * both directions. The list mapper and the query response mapper rely on this when elements or
 * nested values are absent.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class ExportQueriedDucrDtoMapper
    {
        public static ExportQueriedDucrDto ToDto(this IExportQueriedDucr domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new ExportQueriedDucrDto()
            {
                Ucr = domainObject.Ucr,
                ParentMucr = domainObject.ParentMucr,
                DeclarationId = domainObject.DeclarationId,
                RouteOfEntry = domainObject.RouteOfEntry,
                StatusOfEntry = domainObject.StatusOfEntry,
                TotalPackages = domainObject.TotalPackages
            };
        }

        public static IExportQueriedDucr ToDomain(this ExportQueriedDucrDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // No id is passed, so the entity gets its identity from the provider. DeclarationId
            // below is plain data copied like the other fields, not the entity's key.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IExportQueriedDucr>();

            result.Ucr = publicDto.Ucr;
            result.ParentMucr = publicDto.ParentMucr;
            result.DeclarationId = publicDto.DeclarationId;
            result.RouteOfEntry = publicDto.RouteOfEntry;
            result.StatusOfEntry = publicDto.StatusOfEntry;
            result.TotalPackages = publicDto.TotalPackages;

            return result;
        }
    }
}
