using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    public static class PurchaseInvoiceAccrualMapper
    {
        /// <summary>
        /// Converts a purchase invoice accrual dto to a domain layer invoice object
        /// </summary>
        /// <param name="dto">The dto object</param>
        /// <param name="domainEntitiesProvider">The domain entities provider</param>
        /// <returns>The domain layer object</returns>
        public static IPurchaseInvoiceAccrual ToDomain(this PurchaseInvoiceAccrualDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IPurchaseInvoiceAccrual>();
            domain.InjectFrom(dto);

            if (dto.ActualCostStatus != null)
                domain.ActualCostStatus = dto.ActualCostStatus.ToDomain(domainEntitiesProvider);
            if (dto.ActualCurrency != null)
                domain.ActualCurrency = dto.ActualCurrency.ToDomain(domainEntitiesProvider);
            if (dto.ActualVat != null)
                domain.ActualVat = dto.ActualVat.ToDomain(domainEntitiesProvider);
            if (dto.Supplier != null)
                domain.Supplier = dto.Supplier.ToDomain(domainEntitiesProvider);
            return domain;
        }

        /// <summary>
        /// Converts a purchase invoice accrual domain object to a dto item
        /// </summary>
        /// <param name="domain">The domain object</param>
        /// <returns>The dto object</returns>
        public static PurchaseInvoiceAccrualDto ToDto(this IPurchaseInvoiceAccrual domain)
        {
            var dto = new PurchaseInvoiceAccrualDto();
            dto.InjectFrom(domain);
            if (domain.ActualCostStatus != null)
                dto.ActualCostStatus = domain.ActualCostStatus.ToDto();
            if (domain.ActualCurrency != null)
                dto.ActualCurrency = domain.ActualCurrency.ToDto();
            if (domain.ActualVat != null)
                dto.ActualVat = domain.ActualVat.ToDto();
            if (domain.Supplier != null)
                dto.Supplier = domain.Supplier.ToDto();
            return dto;
        }
    }
}
