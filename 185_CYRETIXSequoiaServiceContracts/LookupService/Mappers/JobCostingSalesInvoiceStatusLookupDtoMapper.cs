using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.Service.Contracts.LookupService.Mappers
{
    public static class JobCostingSalesInvoiceStatusLookupDtoMapper
    {
        public static IJobCostingSalesInvoiceStatusLookup ToDomain(this JobCostingSalesInvoiceStatusLookupDto dto, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var jobCostingSalesInvoiceStatusLookup = domainEntitiesProvider.CreateSequoiaEntity<IJobCostingSalesInvoiceStatusLookup>(dto.Id);
            // Only properties that match by both name and type are copied.
            jobCostingSalesInvoiceStatusLookup.InjectFrom(dto);

            return jobCostingSalesInvoiceStatusLookup;
        }

        public static JobCostingSalesInvoiceStatusLookupDto ToDto(this IJobCostingSalesInvoiceStatusLookup domain)
        {
            var dto = new JobCostingSalesInvoiceStatusLookupDto();
            dto.InjectFrom(domain);
            // Set last so the dto's Id always equals domain.Id.
            dto.Id = domain.Id;
            return dto;
        }
    }
}
