/*
 * Holds one VAT code at the data layer: its id, code texts, a validity window that starts at
 * ValidFrom and has a nullable end, and its list of rate records.
 */
namespace CYRETIX.Sequoia.JobCostingService.Model
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class JobCostingVatCodeData : IJobCostingVatCodeData
    {
        public Guid VatCodeId { get; set; }
        public string Code { get; set; }
        public string Description { get; set; }
        public string AccountsCode { get; set; }
        public DateTime ValidFrom { get; set; }
        public DateTime? ValidTo { get; set; }
        public IList<IJobCostingVatCodeRateData> VatCodeRates { get; set; }
    }
}
