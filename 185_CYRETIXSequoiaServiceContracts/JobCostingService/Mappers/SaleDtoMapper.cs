using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    /// <summary>
    /// Maps between SaleDto data transfer objects and domain objects.
    /// </summary>
    public static class SaleDtoMapper
    {
        /// <summary>
        /// Maps a data transfer object to a domain object.
        /// </summary>
        /// <param name="dto">The data transfer object to be mapped.</param>
        /// <param name="domainEntitiesProvider">The domain entities provider.</param>
        /// <returns>Returns a mapped ISale object.</returns>
        public static ISale ToDomain(this SaleDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISale>(dto.SaleId);
            domain.InjectFrom(dto);

            if (dto.SaleStatus != null)
            {
                domain.SaleStatus = dto.SaleStatus.ToDomain(domainEntitiesProvider);
            }

            if (dto.Currency != null)
            {
                domain.Currency = dto.Currency.ToDomain(domainEntitiesProvider);
            }

            if (dto.VatCode != null)
            {
                domain.VatCode = dto.VatCode.ToDomain(domainEntitiesProvider);
            }

            if (dto.SalesInvoiceIdentifier != null)
            {
                domain.SalesInvoiceIdentifier = dto.SalesInvoiceIdentifier.ToDomain(domainEntitiesProvider);
            }

            if (dto.TransferBatchIdentifier != null)
            {
                domain.TransferBatchIdentifier = dto.TransferBatchIdentifier.ToDomain(domainEntitiesProvider);
            }

            return domain;
        }

        /// <summary>
        /// Maps a domain object to a data transfer object.
        /// </summary>
        /// <param name="domain">The domain object to be mapped.</param>
        /// <returns>Returns a mapped SaleDto object.</returns>
        public static SaleDto ToDto(this ISale domain)
        {
            var dto = new SaleDto();
            dto.InjectFrom(domain);
            dto.SaleId = domain.Id;

            if (domain.SaleStatus != null)
            {
                dto.SaleStatus = domain.SaleStatus.ToDto();
            }

            if (domain.Currency != null)
            {
                dto.Currency = domain.Currency.ToDto();
            }

            if (domain.VatCode != null)
            {
                dto.VatCode = domain.VatCode.ToDto();
            }

            if (domain.SalesInvoiceIdentifier != null)
            {
                dto.SalesInvoiceIdentifier = domain.SalesInvoiceIdentifier.ToDto();
            }

            if (domain.TransferBatchIdentifier != null)
            {
                dto.TransferBatchIdentifier = domain.TransferBatchIdentifier.ToDto();
            }

            return dto;
        }
    }
}
