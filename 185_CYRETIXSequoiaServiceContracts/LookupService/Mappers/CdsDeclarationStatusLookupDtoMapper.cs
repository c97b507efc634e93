/*
 * Maps declaration status lookups both ways between the service DTO and the domain entity, with
 * ValueInjecter copying the same-named, same-typed properties.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsDeclarationStatusLookupDtoMapper
    {
        public static ICdsDeclarationStatusLookup ToDomain(this CdsDeclarationStatusLookupDto dto,
                                                           IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The Id goes to the factory call first and the injection fills in the rest; a null
            // DTO fails here with a NullReferenceException.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDeclarationStatusLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsDeclarationStatusLookupDto ToDto(this ICdsDeclarationStatusLookup domain)
        {
            var resultDto = new CdsDeclarationStatusLookupDto();
            resultDto.InjectFrom(domain);
            // Comes after InjectFrom, so it overrides anything the injection wrote and leaves the
            // DTO holding the domain's Id.
            resultDto.Id = domain.Id;
            return resultDto;
        }
    }
}
