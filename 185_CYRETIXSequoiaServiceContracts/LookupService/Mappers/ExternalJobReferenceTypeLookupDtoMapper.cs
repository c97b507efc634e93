/*
 * Turns an external job reference type lookup DTO into its domain entity; no domain-to-DTO mapping
 * is defined here.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class ExternalJobReferenceTypeLookupDtoMapper
    {
        public static IExternalJobReferenceTypeLookup ToDomain(this ExternalJobReferenceTypeLookupDto externalJobReferenceTypeLookupDto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Created through the provider with the DTO's Id before injection, so DTO values
            // replace matching properties on the new entity.
            var externalJobReferenceTypeLookup = domainEntitiesProvider.CreateSequoiaEntity<IExternalJobReferenceTypeLookup>(externalJobReferenceTypeLookupDto.Id);
            externalJobReferenceTypeLookup.InjectFrom(externalJobReferenceTypeLookupDto);
            return externalJobReferenceTypeLookup;
        }
    }
}
