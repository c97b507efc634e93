using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsMessageRequestDtoMapper
    {
        public static ICdsMessageRequest ToDomain(this CdsMessageRequestDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ICdsMessageRequest>(dto.CdsMessageRequestId);

            domain.InjectFrom(dto);

            return domain;
        }

        public static CdsMessageRequestDto ToDto(this ICdsMessageRequest domain)
        {
            var dto = new CdsMessageRequestDto();

            dto.InjectFrom(domain);

            // The key's name differs from Id, so it has to be assigned explicitly here.
            dto.CdsMessageRequestId = domain.Id;

            return dto;
        }
    }
}
