/*
 * Holds one tax line of a worksheet row: type, payment method, specific tax measure and tax base
 * currency as strings, nullable decimals for tax base quantity and amount, tax payable and total,
 * plus Order.
 */
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class CdsTaxlineData : ICdsTaxlineData
    {
        public string Type { get; set; }

        public string MethodOfPayment { get; set; }

        public decimal? TaxBaseQuantity { get; set; }

        public decimal? TaxPayable { get; set; }

        public decimal? Total { get; set; }

        public string TaxBaseCurrency { get; set; }

        public decimal? TaxBaseAmount { get; set; }

        public int Order { get; set; }

        public string SpecificTaxMeasure { get; set; }
    }
}
