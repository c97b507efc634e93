using System.Linq;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    public static class SalesInvoiceDtoMapper
    {
        /// <summary>
        /// Converts a sales invoice dto to a domain layer sales invoice object
        /// </summary>
        /// <param name="dto">The dto object</param>
        /// <param name="domainEntitiesProvider"></param>
        /// <returns>The domain layer object</returns>
        public static ISalesInvoice ToDomain(this SalesInvoiceDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // The entity is created with the dto's SalesInvoiceId and then filled by injection, so
            // every later assignment writes to that keyed entity.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISalesInvoice>(dto.SalesInvoiceId);
            domain.InjectFrom(dto);

            // If the dto carries no parent identifier, conversion is skipped and the domain Parent
            // stays as creation and injection left it.
            if (dto.Parent != null)
                domain.Parent = dto.Parent.ToDomain(domainEntitiesProvider);
            if (dto.ChargeLines != null)
                foreach (var line in dto.ChargeLines)
                    domain.ChargeLines.Add(line.ToDomain(domainEntitiesProvider));
            if (dto.SalesInvoiceStatus != null)
                domain.SalesInvoiceStatus = dto.SalesInvoiceStatus.ToDomain(domainEntitiesProvider);
            if (dto.Invoicee != null)
                domain.Invoicee = dto.Invoicee.ToDomain(domainEntitiesProvider);
            if (dto.TermsOfPayment != null)
                domain.TermsOfPayment = dto.TermsOfPayment.ToDomain(domainEntitiesProvider);
            if (dto.InvoiceeCountry != null)
                domain.InvoiceeCountry = dto.InvoiceeCountry.ToDomain(domainEntitiesProvider);
            if (dto.Currency != null)
                domain.Currency = dto.Currency.ToDomain(domainEntitiesProvider);

            return domain;
        }

        /// <summary>
        /// Converts a sales invoice domain object to a dto item
        /// </summary>
        /// <param name="domain">The domain object</param>
        /// <returns>The dto object</returns>
        public static SalesInvoiceDto ToDto(this ISalesInvoice domain)
        {
            var dto = new SalesInvoiceDto();
            dto.InjectFrom(domain);

            // Injection matches properties by name, so Id has to be copied to SalesInvoiceId by
            // hand.
            dto.SalesInvoiceId = domain.Id;

            // The is test is also false for null. A Parent that is null or does not implement the
            // events IEntityIdentifier is not mapped here. One that does implement it is cast and
            // passed to the identifier's ToDto.
            if (domain.Parent is Common.Domain.Events.IEntityIdentifier)
                dto.Parent = (domain.Parent as Common.Domain.Events.IEntityIdentifier).ToDto();
            // Each charge line is converted and appended to the collection the new dto supplies,
            // so three domain lines give three dto lines. The Any check only skips the loop for an
            // empty list, where the loop would add nothing anyway.
            if (domain.ChargeLines!=null && domain.ChargeLines.Any())
                foreach (var line in domain.ChargeLines)
                    dto.ChargeLines.Add(line.ToDto());
            if (domain.SalesInvoiceStatus != null)
                dto.SalesInvoiceStatus = domain.SalesInvoiceStatus.ToDto();
            if (domain.Invoicee != null)
                dto.Invoicee = domain.Invoicee.ToDto();
            if (domain.TermsOfPayment != null)
                dto.TermsOfPayment = domain.TermsOfPayment.ToDto();
            if (domain.InvoiceeCountry != null)
                dto.InvoiceeCountry = domain.InvoiceeCountry.ToDto();
            if (domain.Currency != null)
                dto.Currency = domain.Currency.ToDto();
            return dto;
        }
    }
}
