/*
 * Maps nature of transaction lookups between the service DTO and the domain entity in both
 * directions, with ValueInjecter copying each property that matches by name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsNatureOfTransactionLookupDtoMapper
    {
        public static ICdsNatureOfTransactionLookup ToDomain(this CdsNatureOfTransactionLookupDto dto,
                                                             IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The DTO's Id is handed to the provider's factory first, and InjectFrom then fills
            // the other matching properties.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsNatureOfTransactionLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsNatureOfTransactionLookupDto ToDto(this ICdsNatureOfTransactionLookup domain)
        {
            var resultDto = new CdsNatureOfTransactionLookupDto();
            // Any Id on the returned DTO comes only from this injection, because nothing sets it
            // afterwards.
            resultDto.InjectFrom(domain);
            return resultDto;
        }
    }
}
