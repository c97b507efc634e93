/*
 * Converts between the accrual transport object and the accrual domain entity in both directions.
 * Each direction first bulk-copies matching properties with ValueInjecter. It then sets the
 * identifier and maps each nested lookup object through that object's own mapper, so a null nested
 * value stays unset rather than being mapped.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    public static class AccrualDtoMapper
    {
        public static IAccrual ToDomain(this AccrualDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The factory receives the DTO's AccrualId, so the entity carries that identifier
            // before any other value is copied onto it.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IAccrual>(dto.AccrualId);
            domain.InjectFrom(dto);
            if (dto.AccrualStatus != null) { domain.AccrualStatus = dto.AccrualStatus.ToDomain(domainEntitiesProvider); }
            if (dto.Supplier != null) { domain.Supplier = dto.Supplier.ToDomain(domainEntitiesProvider); }
            if (dto.Currency != null) { domain.Currency = dto.Currency.ToDomain(domainEntitiesProvider); }
            if (dto.VatCode != null) { domain.VatCode = dto.VatCode.ToDomain(domainEntitiesProvider); }
            if (dto.ActualCost != null) { domain.ActualCost = dto.ActualCost.ToDomain(domainEntitiesProvider); }
            return domain;
        }

        public static AccrualDto ToDto(this IAccrual domain)
        {
            var dto = new AccrualDto();
            dto.InjectFrom(domain);
            // AccrualId and Id differ in name, so InjectFrom cannot carry the identifier and it is
            // assigned by hand.
            dto.AccrualId = domain.Id;
            if (domain.AccrualStatus != null) { dto.AccrualStatus = domain.AccrualStatus.ToDto(); }
            if (domain.Supplier != null) { dto.Supplier = domain.Supplier.ToDto(); }
            if (domain.Currency != null) { dto.Currency = domain.Currency.ToDto(); }
            if (domain.VatCode != null) { dto.VatCode = domain.VatCode.ToDto(); }
            if (domain.ActualCost != null) { dto.ActualCost = domain.ActualCost.ToDto(); }
            return dto;
        }
    }
}
