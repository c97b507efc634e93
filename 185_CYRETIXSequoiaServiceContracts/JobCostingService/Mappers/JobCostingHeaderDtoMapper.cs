/*
 * Maps the job costing header between DTO and domain form. After ValueInjecter copies matching
 * scalars, the parent identifier, job header, agent and Quanebex inventories, shipment,
 * consolidation and status are converted by their own service mappers. Charge lines go through
 * ChargeLineDtoMapper, which in turn maps each line's charge code, accrual and sale.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using System.Linq;
using CYRETIX.Sequoia.Service.Contracts.AgentInventoryService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ConsolidationService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.QuanebexService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.JobService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using CYRETIX.Sequoia.Service.Contracts.ShipmentService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    public static class JobCostingHeaderDtoMapper
    {
        public static IJobCostingHeader ToDomain(this JobCostingHeaderDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The header is created with the DTO's JobCostingHeaderId before injection, and each
            // nested charge line later becomes a separate factory entity with its own identifier.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingHeader>(dto.JobCostingHeaderId);
            domain.InjectFrom(dto);
            if (dto.Parent != null) { ((ISequoiaEntity)domain).Parent = (ISequoiaEntity)dto.Parent.ToDomain(domainEntitiesProvider); }
            if (dto.JobHeader != null) { domain.JobHeader = dto.JobHeader.ToDomain(domainEntitiesProvider); }
            if (dto.AgentInventory != null) { domain.AgentInventory = dto.AgentInventory.ToDomain(domainEntitiesProvider); }
            if (dto.QuanebexInventory != null) { domain.QuanebexInventory = dto.QuanebexInventory.ToDomain(domainEntitiesProvider); }
            if (dto.Shipment != null) { domain.Shipment = dto.Shipment.ToDomain(domainEntitiesProvider); }
            if (dto.Consolidation != null) { domain.Consolidation = dto.Consolidation.ToDomain(domainEntitiesProvider); }
            if (dto.JobCostingStatus != null) { domain.JobCostingStatus = dto.JobCostingStatus.ToDomain(domainEntitiesProvider); }
            // A null or empty ChargeLines list leaves the entity's ChargeLines as the factory and
            // InjectFrom left it. Only a non-empty list replaces it, with a new list mapped one to
            // one in order, so three DTO lines give three domain lines.
            if (dto.ChargeLines != null) 
            {
                if (dto.ChargeLines.Any())
                {
                    // Each line's own JobCostingHeaderIdentifier, not this header, becomes that
                    // line's Parent, so the link back to the header depends on what each charge
                    // line DTO carries.
                    domain.ChargeLines = dto.ChargeLines.Select(
                        x => ChargeLineDtoMapper.ToDomain(x, domainEntitiesProvider)).ToList();
                }
            }
            return domain;
        }

        public static JobCostingHeaderDto ToDto(this IJobCostingHeader domain)
        {
            var dto = new JobCostingHeaderDto();
            dto.InjectFrom(domain);
            dto.JobCostingHeaderId = domain.Id;
            // The parent must implement IEntityIdentifier, or the hard cast throws
            // InvalidCastException.
            if (((ISequoiaEntity)domain).Parent != null) { dto.Parent = ((IEntityIdentifier)((ISequoiaEntity)domain).Parent).ToDto(); }
            if (domain.JobHeader != null) { dto.JobHeader = domain.JobHeader.ToDto(); }
            if (domain.AgentInventory != null) { dto.AgentInventory = domain.AgentInventory.ToDto(); }
            if (domain.QuanebexInventory != null) { dto.QuanebexInventory = domain.QuanebexInventory.ToDto(); }
            if (domain.Shipment != null) { dto.Shipment = domain.Shipment.ToDto(); }
            if (domain.Consolidation != null) { dto.Consolidation = domain.Consolidation.ToDto(); }
            if (domain.JobCostingStatus != null) { dto.JobCostingStatus = domain.JobCostingStatus.ToDto(); }
            if (domain.ChargeLines != null) 
            { 
                if (domain.ChargeLines.Any())
                {
                    dto.ChargeLines = domain.ChargeLines.Select(
                        x => ChargeLineDtoMapper.ToDto(x)).ToList();
                }
            }
            return dto;
        }
    }
}
