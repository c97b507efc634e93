/*
 * Converts charge lines between DTO and domain form, including the nested charge code, accrual,
 * sale and parent charge line identifier. The owning job costing header travels as
 * JobCostingHeaderIdentifier on the DTO but as the entity's generic Parent on the domain side.
 * Both directions therefore cast through ISequoiaEntity.
 */
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    public static class ChargeLineDtoMapper
    {
        public static IChargeLine ToDomain(this ChargeLineDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IChargeLine>(dto.ChargeLineId);
            domain.InjectFrom(dto);
            if (dto.ChargeCode != null) { domain.ChargeCode = dto.ChargeCode.ToDomain(domainEntitiesProvider); }
            // The nested accrual is built through AccrualDtoMapper, which creates a further
            // factory entity keyed by the accrual's own identifier.
            if (dto.Accrual != null) { domain.Accrual = dto.Accrual.ToDomain(domainEntitiesProvider); }
            if (dto.Sale != null) { domain.Sale = dto.Sale.ToDomain(domainEntitiesProvider); }
            if (dto.ParentChargeLineIdentifier != null) { domain.ParentChargeLineIdentifier = dto.ParentChargeLineIdentifier.ToDomain(domainEntitiesProvider); }
            if (dto.JobCostingHeaderIdentifier != null) { ((ISequoiaEntity)domain).Parent = (ISequoiaEntity)dto.JobCostingHeaderIdentifier.ToDomain(domainEntitiesProvider); }
            return domain;
        }

        public static ChargeLineDto ToDto(this IChargeLine domain)
        {
            var dto = new ChargeLineDto();
            dto.InjectFrom(domain);
            dto.ChargeLineId = domain.Id;
            if (domain.ChargeCode != null) { dto.ChargeCode = domain.ChargeCode.ToDto(); }
            if (domain.Accrual != null) { dto.Accrual = domain.Accrual.ToDto(); }
            if (domain.Sale != null) { dto.Sale = domain.Sale.ToDto(); }
            if (domain.ParentChargeLineIdentifier != null) { dto.ParentChargeLineIdentifier = domain.ParentChargeLineIdentifier.ToDto(); }
            // The soft cast means a parent that is not an IEntityIdentifier leaves
            // JobCostingHeaderIdentifier unset instead of throwing.
            var parentIdentifier = ((ISequoiaEntity)domain).Parent as IEntityIdentifier;
            if (parentIdentifier != null) { dto.JobCostingHeaderIdentifier = parentIdentifier.ToDto(); }
            return dto;
        }
    }
}
