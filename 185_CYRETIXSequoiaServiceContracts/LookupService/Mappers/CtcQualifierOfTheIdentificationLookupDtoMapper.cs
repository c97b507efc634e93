using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CtcQualifierOfTheIdentificationLookupDtoMapper
    {
        public static ICtcQualifierOfTheIdentificationLookup ToDomain(this CtcQualifierOfTheIdentificationLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Neither dto nor the provider is checked for null, and a null in either fails here
            // with NullReferenceException. After that, Code, Description and ValidFrom overwrite
            // the values of the created entity.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICtcQualifierOfTheIdentificationLookup>(dto.CtcQualifierOfTheIdentificationLookupId);
            domain.Code = dto.Code;
            domain.Description = dto.Description;
            domain.ValidFrom = dto.ValidFrom;
            return domain;
        }

        public static CtcQualifierOfTheIdentificationLookupDto ToDto(this ICtcQualifierOfTheIdentificationLookup domain)
        {
            return new CtcQualifierOfTheIdentificationLookupDto
            {
                CtcQualifierOfTheIdentificationLookupId = domain.Id,
                Code = domain.Code,
                Description = domain.Description,
                ValidFrom = domain.ValidFrom
            };
        }
    }
}
