/*
 * Maps document certificate lookups between the service DTO and the domain entity; only the id,
 * Code and Description are carried either way.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class SafetyAndSecurityDocumentCertificateLookupDtoMapper
    {
        public static ISafetyAndSecurityDocumentCertificateLookup ToDomain(this SafetyAndSecurityDocumentCertificateLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Creation goes through the provider with the DTO's id, after which Code and
            // Description are copied as is; ToDto reads the same two values and the entity's Id.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISafetyAndSecurityDocumentCertificateLookup>(dto.SafetyAndSecurityDocumentCertificateLookupId);

            domain.Code = dto.Code;
            domain.Description = dto.Description;
            
            return domain;
        }

        public static SafetyAndSecurityDocumentCertificateLookupDto ToDto(this ISafetyAndSecurityDocumentCertificateLookup domain)
        {
            return new SafetyAndSecurityDocumentCertificateLookupDto
            {
                SafetyAndSecurityDocumentCertificateLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description
            };
        }
    }
}
