/*
 * Holds one dated rate belonging to a VAT code, linked back through VatCodeId.
 */
using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IJobCostingVatCodeRateData
    {
        Guid VatCodeRateId { get; set; }
        Guid VatCodeId { get; set; }
        decimal Rate { get; set; }
        DateTime ValidFrom { get; set; }
        DateTime? ValidTo { get; set; }
    }
}
