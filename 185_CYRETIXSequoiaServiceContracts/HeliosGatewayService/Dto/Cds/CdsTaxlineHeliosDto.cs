using System;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    /// <summary>
    /// Tax line of strings, nullable decimal bases and amounts, and an int Order.
    /// </summary>
    public class CdsTaxlineHeliosDto
    {
        public string Type { get; set; }
        public string MethodOfPayment { get; set; }
        public decimal? SpecificTaxBase { get; set; }
        public decimal? TaxPayable { get; set; }
        public decimal? Total { get; set; }
        public string SpecificTaxMeasure { get; set; }
        public string AdValoremTaxCurrency { get; set; }
        /// <summary>
        /// Held beside SpecificTaxBase; both may be null, and nothing here chooses between them.
        /// </summary>
        public decimal? AdValoremTaxBase { get; set; }
        public int Order { get; set; }
    }
}
