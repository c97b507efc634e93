namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
    using CYRETIX.Sequoia.Common.Domain.Factories;
    using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
    using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
    using Events.Mappers;
    using Omu.ValueInjecter;

    public static class ActualCostDtoMapper
    {
        public static IActualCost ToDomain(this ActualCostDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created with the DTO's ActualCostId, so its identity is fixed before
            // InjectFrom copies the remaining values.
            var actualCost = domainEntitiesProvider.CreateSequoiaEntity<IActualCost>(dto.ActualCostId);
            actualCost.InjectFrom(dto);

            // A null nested DTO is skipped, which leaves that property as the factory and the
            // injection left it.
            if (dto.ActualCostStatus != null)
                actualCost.ActualCostStatus = dto.ActualCostStatus.ToDomain(domainEntitiesProvider);

            if (dto.ActualCurrency != null)
                actualCost.ActualCurrency = dto.ActualCurrency.ToDomain(domainEntitiesProvider);

            if (dto.ActualVat != null)
                actualCost.ActualVat = dto.ActualVat.ToDomain(domainEntitiesProvider);

            if (dto.PurchaseInvoiceId != null)
                actualCost.PurchaseInvoiceId = dto.PurchaseInvoiceId.ToDomain(domainEntitiesProvider);

            return actualCost;
        }

        public static ActualCostDto ToDto(this IActualCost domain)
        {
            var actualCostDto = new ActualCostDto();
            actualCostDto.InjectFrom(domain);

            // Set by hand because the domain key is named Id and the DTO key is ActualCostId, so
            // name-based injection does not carry it across.
            actualCostDto.ActualCostId = domain.Id;

            if (domain.ActualCostStatus != null)
                actualCostDto.ActualCostStatus = domain.ActualCostStatus.ToDto();

            if (domain.ActualCurrency != null)
                actualCostDto.ActualCurrency = domain.ActualCurrency.ToDto();

            if (domain.ActualVat != null)
                actualCostDto.ActualVat = domain.ActualVat.ToDto();

            if(domain.PurchaseInvoiceId != null)
                actualCostDto.PurchaseInvoiceId = domain.PurchaseInvoiceId.ToDto();

            return actualCostDto;
        }
    }
}
