/*
 * Maps consignment security declaration status lookups between DTO and domain entity; both
 * directions rely on ValueInjecter, and the domain side is created through the entities provider.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class ConsignmentSecurityDeclarationStatusLookupMapper
    {
        /// <summary>
        /// The DTO gets its values from the injection alone, so a domain property reaches it only
        /// when a DTO property has the same name and type.
        /// </summary>
        public static ConsignmentSecurityDeclarationStatusLookupDto ToDto(this IConsignmentSecurityDeclarationStatusLookup domainObject)
        {
            var result = new ConsignmentSecurityDeclarationStatusLookupDto();
            result.InjectFrom(domainObject);

            return result;
        }

        public static IConsignmentSecurityDeclarationStatusLookup ToDomain(this ConsignmentSecurityDeclarationStatusLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {

            // The provider builds the entity for dto.Id; the injection then copies the DTO's
            // matching properties onto it.
            var result = domainEntitiesProvider.CreateSequoiaEntity<IConsignmentSecurityDeclarationStatusLookup>(dto.Id);
            result.InjectFrom(dto);

            return result;
        }
    }
}
