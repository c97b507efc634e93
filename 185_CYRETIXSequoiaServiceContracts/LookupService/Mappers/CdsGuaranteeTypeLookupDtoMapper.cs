/*
 * Maps guarantee type lookups both ways between the service DTO and the domain entity, using
 * ValueInjecter for the properties that match by name and type.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsGuaranteeTypeLookupDtoMapper
    {
        public static ICdsGuaranteeTypeLookup ToDomain(this CdsGuaranteeTypeLookupDto dto,
                                                       IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created from dto.Id, and a null DTO throws on that read.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsGuaranteeTypeLookup>(dto.Id);
            resultDomain.InjectFrom(dto);
            return resultDomain;
        }

        public static CdsGuaranteeTypeLookupDto ToDto(this ICdsGuaranteeTypeLookup domain)
        {
            var resultDto = new CdsGuaranteeTypeLookupDto();
            resultDto.InjectFrom(domain);
            // Runs after the injection, so the DTO always carries the domain's Id.
            resultDto.Id = domain.Id;
            return resultDto;
        }
    }
}
