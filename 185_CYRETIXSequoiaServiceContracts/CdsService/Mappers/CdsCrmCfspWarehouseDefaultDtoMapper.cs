using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.CdsService.Dto;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;
using System.Linq;

namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Mappers
{
    public static class CdsCrmCfspWarehouseDefaultDtoMapper
    {
        public static ICdsCrmCfspWarehouseDefault ToDomain(this CdsCrmCfspWarehouseDefaultDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var target = domainEntitiesProvider.CreateSequoiaEntity<ICdsCrmCfspWarehouseDefault>(dto.CdsCrmCfspWarehouseDefaultId);
            target.InjectFrom(dto);

            // A null nested DTO is skipped, leaving the target property as it stood after
            // injection rather than calling its mapper.
            if (dto.Account != null)
                target.Account = dto.Account.ToDomain(domainEntitiesProvider);

            if (dto.SupplementaryBadge != null)
                target.SupplementaryBadge = dto.SupplementaryBadge.ToDomain(domainEntitiesProvider);

            if (dto.WarehousePremises != null)
                target.WarehousePremises = dto.WarehousePremises.ToDomain(domainEntitiesProvider);

            if (dto.RemovalCustomer != null)
                target.RemovalCustomer = dto.RemovalCustomer.ToDomain(domainEntitiesProvider);

            // A null or empty list leaves BranchReferences unassigned. Otherwise each item is
            // mapped in order, so three DTO references become a new list of three domain
            // references.
            if (dto.BranchReferences != null && dto.BranchReferences.Any())
                target.BranchReferences = dto.BranchReferences.Select(x => x.ToDomain(domainEntitiesProvider)).ToList();

            return target;
        }

        public static CdsCrmCfspWarehouseDefaultDto ToDto(this ICdsCrmCfspWarehouseDefault domain)
        {
            var target = new CdsCrmCfspWarehouseDefaultDto();
            target.InjectFrom(domain);

            // Injection maps the internal Id of the entities, this is not the required setInternal.CdsCrmCfspWarehouseDefault.Id - map manually. 
            target.CdsCrmCfspWarehouseDefaultId = domain.Id;

            if (domain.Account != null)
                target.Account = domain.Account.ToDto();

            if (domain.SupplementaryBadge != null)
                target.SupplementaryBadge = domain.SupplementaryBadge.ToDto();

            if (domain.WarehousePremises != null)
                target.WarehousePremises = domain.WarehousePremises.ToDto();

            if (domain.RemovalCustomer != null)
                target.RemovalCustomer = domain.RemovalCustomer.ToDto();

            if (domain.BranchReferences != null && domain.BranchReferences.Any())
                target.BranchReferences = domain.BranchReferences.Select(x => x.ToDto()).ToList();

            return target;
        }
    }
}
