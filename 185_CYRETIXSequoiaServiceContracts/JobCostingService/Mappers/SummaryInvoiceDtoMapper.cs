using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.Events.Mappers;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.JobCostingService.Mappers
{
    public static class SummaryInvoiceDtoMapper
    {
        /// <summary>
        /// Converts a summary dto to a domain layer object
        /// </summary>
        /// <param name="dto">The dto object</param>
        /// <param name="domainEntitiesProvider"></param>
        /// <returns>The domain layer object</returns>
        public static ISummaryInvoice ToDomain(this SummaryInvoiceDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            // Creation comes first, so injection and the nested assignments below all write to the
            // entity keyed by SummaryInvoiceId.
            var domain = domainEntitiesProvider.CreateSequoiaEntity<ISummaryInvoice>(dto.SummaryInvoiceId);
            domain.InjectFrom(dto);

            // Each nested value is converted only when present. A null in the dto leaves that
            // domain property as creation and injection left it, and no conversion is ever called
            // on null.
            if (dto.Parent != null)
                domain.Parent = dto.Parent.ToDomain(domainEntitiesProvider);
            if (dto.SummaryInvoiceStatus != null)
                domain.SummaryInvoiceStatus = dto.SummaryInvoiceStatus.ToDomain(domainEntitiesProvider);
            if (dto.Invoicee != null)
                domain.Invoicee = dto.Invoicee.ToDomain(domainEntitiesProvider);
            if (dto.TermsOfPayment != null)
                domain.TermsOfPayment = dto.TermsOfPayment.ToDomain(domainEntitiesProvider);
            if (dto.InvoiceeCountry != null)
                domain.InvoiceeCountry = dto.InvoiceeCountry.ToDomain(domainEntitiesProvider);

            return domain;
        }

        /// <summary>
        /// Converts a summary domain object to a dto item
        /// </summary>
        /// <param name="domain">The domain object</param>
        /// <returns>The dto object</returns>
        public static SummaryInvoiceDto ToDto(this ISummaryInvoice domain)
        {
            var dto = new SummaryInvoiceDto();
            dto.InjectFrom(domain);

            // Injection matches properties by name, so Id is copied to SummaryInvoiceId by hand.
            dto.SummaryInvoiceId = domain.Id;

            // The is test is false for null. Only a Parent that implements the events
            // IEntityIdentifier is cast and mapped, and any other parent leaves dto.Parent
            // unmapped here.
            if (domain.Parent is Common.Domain.Events.IEntityIdentifier)
                dto.Parent = (domain.Parent as Common.Domain.Events.IEntityIdentifier).ToDto();
            if (domain.SummaryInvoiceStatus != null)
                dto.SummaryInvoiceStatus = domain.SummaryInvoiceStatus.ToDto();
            if (domain.Invoicee != null)
                dto.Invoicee = domain.Invoicee.ToDto();
            if (domain.TermsOfPayment != null)
                dto.TermsOfPayment = domain.TermsOfPayment.ToDto();
            if (domain.InvoiceeCountry != null)
                dto.InvoiceeCountry = domain.InvoiceeCountry.ToDto();

            return dto;
        }
    }
}
