/*
 * Moves transport mode lookups between the domain interface and the DTO in both directions,
 * relying on ValueInjecter to copy same-named, same-typed properties.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class TransportModeLookupDtoMapper
    {
        public static TransportModeLookupDto ToDto(this ITransportModeLookup domain)
        {
            var ret = new TransportModeLookupDto();
            ret.InjectFrom(domain);
            // Written after injection, so the returned DTO always carries the domain Id.
            ret.Id = domain.Id;
            return ret;
        }

        public static ITransportModeLookup ToDomain(this TransportModeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // A null DTO throws on this Id read. Otherwise the provider's new entity is then
            // overwritten with the DTO's matching values.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ITransportModeLookup>(dto.Id);
            domain.InjectFrom(dto);
            return domain;
        }
    }
}
