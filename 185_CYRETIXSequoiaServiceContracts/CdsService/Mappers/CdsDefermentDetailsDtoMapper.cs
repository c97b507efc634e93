using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsDefermentDetailsDtoMapper
    {
        public static ICdsDefermentDetails ToDomain(this CdsDefermentDetailsDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsDefermentDetails>(dto.CdsDefermentDetailsId);

            domain.InjectFrom(dto);

            return domain;
        }

        public static CdsDefermentDetailsDto ToDto(this ICdsDefermentDetails domain)
        {
            var dto = new CdsDefermentDetailsDto();

            dto.InjectFrom(domain);

            // The key is set after injection. Its name differs from Id, so name matching does not
            // fill it.
            dto.CdsDefermentDetailsId = domain.Id;

            return dto;
        }
    }
}
