namespace CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto
{
    /// <summary>
    /// CDS tax line
    /// </summary>
    public class CdsTaxlineDto
    {
        /// <summary>
        /// Gets or sets the type.
        /// </summary>
        /// <value>
        /// The type.
        /// </value>
        public string Type { get; set; }

        /// <summary>
        /// Gets or sets the method of payment.
        /// </summary>
        /// <value>
        /// The method of payment.
        /// </value>
        public string MethodOfPayment { get; set; }

        /// <summary>
        /// Gets or sets the specific tax base.
        /// </summary>
        /// <value>
        /// The specific tax base.
        /// </value>
        public decimal? SpecificTaxBase { get; set; }

        /// <summary>
        /// Gets or sets the tax payable.
        /// </summary>
        /// <value>
        /// The tax payable.
        /// </value>
        public decimal? TaxPayable { get; set; }

        /// <summary>
        /// Gets or sets the total.
        /// </summary>
        /// <value>
        /// The total.
        /// </value>
        public decimal? Total { get; set; }

        /// <summary>
        /// Gets or sets the specific tax measure.
        /// </summary>
        /// <value>
        /// The specific tax measure.
        /// </value>
        public string SpecificTaxMeasure { get; set; }

        /// <summary>
        /// Gets or sets the ad valorem tax currency.
        /// </summary>
        /// <value>
        /// The ad valorem tax currency.
        /// </value>
        public string AdValoremTaxCurrency { get; set; }

        /// <summary>
        /// Gets or sets the ad valorem tax base.
        /// </summary>
        /// <value>
        /// The ad valorem tax base.
        /// </value>
        public decimal? AdValoremTaxBase { get; set; }

        /// <summary>
        /// Gets or sets the order.
        /// </summary>
        /// <value>
        /// The order.
        /// </value>
        public int Order { get; set; }
    }
}
