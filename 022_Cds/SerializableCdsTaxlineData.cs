/*
 * One tax line: type, payment method and specific measure strings, optional decimals for base
 * quantity, base amount (in a stated currency), tax payable and total, plus an integer Order.
 */
namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsTaxlineData
    {
        public string Type { get; set; }

        public string MethodOfPayment { get; set; }

        public decimal? TaxBaseQuantity { get; set; }

        public decimal? TaxPayable { get; set; }

        public decimal? Total { get; set; }

        public string SpecificTaxMeasure { get; set; }

        public string TaxBaseCurrency { get; set; }

        public decimal? TaxBaseAmount { get; set; }

        public int Order { get; set; }
    }
}
