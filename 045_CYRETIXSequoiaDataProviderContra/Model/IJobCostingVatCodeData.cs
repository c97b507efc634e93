/*
 * Describes a VAT code with its accounts code and validity window. The dated rates that apply
 * under it are held in VatCodeRates.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IJobCostingVatCodeData
    {
        Guid VatCodeId { get; set; }
        string Code { get; set; }
        string Description { get; set; }
        string AccountsCode { get; set; }
        DateTime ValidFrom { get; set; }
        DateTime? ValidTo { get; set; }
        IList<IJobCostingVatCodeRateData> VatCodeRates { get; set; }
    }
}
