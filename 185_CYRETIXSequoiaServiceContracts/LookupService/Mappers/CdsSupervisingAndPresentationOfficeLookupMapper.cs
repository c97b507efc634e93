/*
 * Maps supervising and presentation office lookups by hand rather than with ValueInjecter. Only
 * the Id, Code and name are copied, and the domain's Name corresponds to the DTO's OfficeName.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class CdsSupervisingAndPresentationOfficeLookupMapper
    {
        public static CdsSupervisingAndPresentationOfficeLookupDto ToDto(this ICdsSupervisingAndPresentationOfficeLookup domain)
        {
            // Only these three values are carried over. For example, Code "A1" with Name "Main"
            // gives a DTO with Code "A1" and OfficeName "Main". A null domain throws here.
            var resultDto = new CdsSupervisingAndPresentationOfficeLookupDto
                {
                        Id = domain.Id,
                        Code = domain.Code,
                        OfficeName = domain.Name
                };
            return resultDto;
        }

        public static ICdsSupervisingAndPresentationOfficeLookup ToDomain(this CdsSupervisingAndPresentationOfficeLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity with the DTO's Id, then Code and OfficeName are
            // written back onto Code and Name.
            var resultDomain = domainEntitiesProvider.CreateSequoiaEntity<ICdsSupervisingAndPresentationOfficeLookup>(dto.Id);
            resultDomain.Code = dto.Code;
            resultDomain.Name = dto.OfficeName;
            return resultDomain;
        }
    }
}
