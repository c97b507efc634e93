/*
 * Converts a queried MUCR between the DTO and the domain entity, copying the UCR, parent MUCR,
 * route of entry, status of entry and the Shut flag. Both directions return null for null input,
 * so the list mapper and the query response mapper can pass missing values through.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class ExportQueriedMucrDtoMapper
    {
        public static ExportQueriedMucrDto ToDto(this IExportQueriedMucr domainObject)
        {
            if (domainObject == null)
            {
                return null;
            }

            return new ExportQueriedMucrDto()
            {
                Ucr = domainObject.Ucr,
                ParentMucr = domainObject.ParentMucr,
                RouteOfEntry = domainObject.RouteOfEntry,
                StatusOfEntry = domainObject.StatusOfEntry,
                Shut = domainObject.Shut
            };
        }

        public static IExportQueriedMucr ToDomain(this ExportQueriedMucrDto publicDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            if (publicDto == null)
            {
                return null;
            }

            // The entity is created without an id. Unlike the DUCR mapper, there is no declaration
            // id or package count to copy.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IExportQueriedMucr>();

            result.Ucr = publicDto.Ucr;
            result.ParentMucr = publicDto.ParentMucr;
            result.RouteOfEntry = publicDto.RouteOfEntry;
            result.StatusOfEntry = publicDto.StatusOfEntry;
            result.Shut = publicDto.Shut;

            return result;
        }
    }
}
