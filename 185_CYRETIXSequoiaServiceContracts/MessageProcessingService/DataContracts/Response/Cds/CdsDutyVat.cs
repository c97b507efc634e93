namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds
{
    /// <summary>
    /// The <see cref="CdsDeclarationMessageDutyVat"/> class
    /// </summary>
    public class CdsDeclarationMessageDutyVat
    {
        /// <summary>
        /// Gets or sets the ad valorem tax base amount
        /// </summary>
        public decimal AdValoremTaxBaseAmount { get; set; }

        /// <summary>
        /// Gets or sets the deduct amount
        /// </summary>
        public decimal DeductAmount { get; set; }

        /// <summary>
        /// Gets or sets the preference
        /// </summary>
        public string Preference { get; set; }

        /// <summary>
        /// Gets or sets the tax rate
        /// </summary>
        public decimal TaxRate { get; set; }

        /// <summary>
        /// Gets or sets the type code
        /// </summary>
        public string TypeCode { get; set; }

        /// <summary>
        /// Gets or sets the payment tax assessed amount
        /// </summary>
        public decimal PaymentTaxAssessedAmount { get; set; }

        /// <summary>
        /// Gets or sets the payment amount
        /// </summary>
        public decimal PaymentAmount { get; set; }
    }
}
