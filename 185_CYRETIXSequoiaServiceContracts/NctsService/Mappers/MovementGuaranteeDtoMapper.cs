using Omu.ValueInjecter;

using CYRETIX.Sequoia.Common.Domain.Entities.Ncts;
using CYRETIX.Sequoia.Common.Domain.Factories;

using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.NctsService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.NctsService.Mappers
{
    public static class MovementGuaranteeDtoMapper
    {
        public static IMovementGuarantee ToDomain(this MovementGuaranteeDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IMovementGuarantee>(dto.Id);
            domain.InjectFrom(dto);

            // Each nested reference is mapped only when it is present. A null leaves the target
            // property untouched instead of handing a null receiver to the nested mapper.
            if (dto.MovementGuaranteeStatus != null)
            {
                domain.MovementGuaranteeStatus = dto.MovementGuaranteeStatus.ToDomain(domainEntitiesProvider);
            }

            if (dto.NctsMovement != null)
            {
                domain.NctsMovement = dto.NctsMovement.ToDomain(domainEntitiesProvider);
            }

            if (dto.TransitGuarantee != null)
            {
                domain.TransitGuarantee = dto.TransitGuarantee.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        public static MovementGuaranteeDto ToDto(this IMovementGuarantee domain)
        {
            var dto = new MovementGuaranteeDto();
            dto.InjectFrom(domain);
            dto.Id = domain.Id;

            if (domain.MovementGuaranteeStatus != null)
            {
                dto.MovementGuaranteeStatus = domain.MovementGuaranteeStatus.ToDto();
            }

            if (domain.NctsMovement != null)
            {
                dto.NctsMovement = domain.NctsMovement.ToDto();
            }

            if (domain.TransitGuarantee != null)
            {
                dto.TransitGuarantee = domain.TransitGuarantee.ToDto();
            }

            return dto;
        }
    }
}
