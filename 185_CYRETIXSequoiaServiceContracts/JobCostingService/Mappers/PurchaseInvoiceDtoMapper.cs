using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    public static class PurchaseInvoiceDtoMapper
    {
        /// <summary>
        /// Converts a purchase invoice dto to a domain layer invoice object
        /// </summary>
        /// <param name="dto">The dto object</param>
        /// <param name="domainEntitiesProvider">The domain entities provider</param>
        /// <returns>The domain layer object</returns>
        public static IPurchaseInvoice ToDomain(this PurchaseInvoiceDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The provider creates the entity from the dto's PurchaseInvoiceId before injection,
            // so the copied values land on that entity.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IPurchaseInvoice>(dto.PurchaseInvoiceId);
            domain.InjectFrom(dto);
            // A null accrual list adds nothing. Otherwise each accrual is converted and appended,
            // so two dto accruals give two domain accruals. This requires
            // domain.PurchaseInvoiceAccruals to already be a non-null collection.
            if (dto.PurchaseInvoiceAccruals != null)
                foreach (var accrual in dto.PurchaseInvoiceAccruals)
                    domain.PurchaseInvoiceAccruals.Add(accrual.ToDomain(domainEntitiesProvider));
            if (dto.PurchaseInvoiceStatus != null)
                domain.PurchaseInvoiceStatus = dto.PurchaseInvoiceStatus.ToDomain(domainEntitiesProvider);
            if (dto.Supplier != null)
                domain.Supplier = dto.Supplier.ToDomain(domainEntitiesProvider);
            if (dto.Currency != null)
                domain.Currency = dto.Currency.ToDomain(domainEntitiesProvider);
            return domain;
        }

        /// <summary>
        /// Converts a purchase invoice domain object to a dto item
        /// </summary>
        /// <param name="domain">The domain object</param>
        /// <returns>The dto object</returns>
        public static PurchaseInvoiceDto ToDto(this IPurchaseInvoice domain)
        {
            var dto = new PurchaseInvoiceDto();
            dto.InjectFrom(domain);
            // Id and PurchaseInvoiceId have different names, so the name-matching injection above
            // does not fill the key and it is copied here.
            dto.PurchaseInvoiceId = domain.Id;
            // Accruals are appended to the collection that the new PurchaseInvoiceDto provides. A
            // null domain list leaves that collection as constructed.
            if (domain.PurchaseInvoiceAccruals != null)
                foreach (var accrual in domain.PurchaseInvoiceAccruals)
                    dto.PurchaseInvoiceAccruals.Add(accrual.ToDto());
            if (domain.PurchaseInvoiceStatus != null)
                dto.PurchaseInvoiceStatus = domain.PurchaseInvoiceStatus.ToDto();
            if (domain.Supplier != null)
                dto.Supplier = domain.Supplier.ToDto();
            if (domain.Currency != null)
                dto.Currency = domain.Currency.ToDto();
            return dto;
        }
    }
}
