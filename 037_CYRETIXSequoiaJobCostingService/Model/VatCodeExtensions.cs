/*
 * Converts VAT codes and their rates between domain entities, job-costing data objects and DTOs.
 * Each conversion copies same-named properties with ValueInjecter, then sets the identifiers whose
 * names differ (Id versus VatCodeId or VatCodeRateId). Each rate goes through a private per-rate
 * helper in the same way. A null rate list becomes an empty one in data and is skipped when
 * building the domain entity.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.Service.Contracts.JobCostingService.Dto;
using Omu.ValueInjecter;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
    internal static class VatCodeExtensions
    {
        internal static IJobCostingVatCodeData ToData(this IVatCode domain)
        {
            var data = new JobCostingVatCodeData();
            data.InjectFrom(domain);
            // InjectFrom matches properties by name, so the domain Id has to be carried into
            // VatCodeId by hand.
            data.VatCodeId = domain.Id;
            // A fresh list is always assigned, so data built here never has a null rate list even
            // when the domain's is null.
            data.VatCodeRates = new System.Collections.Generic.List<IJobCostingVatCodeRateData>();
            if (domain.VatCodeRates != null)
            {
                foreach (var vatCodeRate in domain.VatCodeRates)
                {
                    data.VatCodeRates.Add(ToData(vatCodeRate));
                }
            }
            return data;
        }

        private static IJobCostingVatCodeRateData ToData(this IVatCodeRate domain)
        {
            var data = new JobCostingVatCodeRateData();
            data.InjectFrom(domain);
            data.VatCodeRateId = domain.Id;
            return data;
        }

        internal static IVatCode ToDomain(this IJobCostingVatCodeData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IVatCode>(data.VatCodeId);
            domain.InjectFrom(data);
            // Id is set again after InjectFrom, so VatCodeId wins over whatever the injection
            // copied.
            domain.Id = data.VatCodeId;
            if (data.VatCodeRates != null)
            {
                foreach (var vatCodeRate in data.VatCodeRates)
                {
                    domain.VatCodeRates.Add(ToDomain(vatCodeRate, domainEntitiesProvider));
                }
            }
            return domain;
        }

        private static IVatCodeRate ToDomain(this IJobCostingVatCodeRateData data, IDomainEntitiesProvider domainEntitiesProvider)
        {
            var domain = domainEntitiesProvider.CreateSequoiaEntity<IVatCodeRate>(data.VatCodeRateId);
            domain.InjectFrom(data);
            domain.Id = data.VatCodeRateId;
            return domain;
        }

        internal static VatCodeDto ToDto(this IJobCostingVatCodeData data)
        {
            var dto = new VatCodeDto();
            dto.InjectFrom(data);
            // There is no null check here, so the data's rate list must be non-null; ToData always
            // supplies one.
            foreach (var vatCodeRateData in data.VatCodeRates)
            {
                dto.VatCodeRates.Add(MapVatCodeRateData(vatCodeRateData));
            }
            return dto;
        }

        private static VatCodeRateDto MapVatCodeRateData(IJobCostingVatCodeRateData vatCodeRateData)
        {
            var vatCodeRate = new VatCodeRateDto();
            vatCodeRate.InjectFrom(vatCodeRateData);
            return vatCodeRate;
        }
    }

    /// <summary>
    /// Rate data built by ToData; only VatCodeRateId is set explicitly, so VatCodeId comes from
    /// injection off the domain rate.
    /// </summary>
    internal class JobCostingVatCodeRateData : IJobCostingVatCodeRateData
    {
        public System.Guid VatCodeRateId { get; set; }
        public System.Guid VatCodeId { get; set; }
        public decimal Rate { get; set; }
        public System.DateTime ValidFrom { get; set; }
        public System.Nullable<System.DateTime> ValidTo { get; set; }
    }
}
