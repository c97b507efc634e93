namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds
{
    /// <summary>
    /// The <see cref="CdsDeclarationMessageTaxStatus"/> class.
    /// </summary>
    public class CdsDeclarationMessageTaxStatus
    {
        /// <summary>
        /// Gets or sets the tax status code.
        /// </summary>
        /// <value>
        /// The tax status code.
        /// </value>
        public string TaxStatusCode { get; set; }

        /// <summary>
        /// Gets or sets the tax status description.
        /// </summary>
        /// <value>
        /// The tax status description.
        /// </value>
        public string TaxStatusDescription { get; set; }
    }
}
