namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds
{
    /// <summary>
    /// The <see cref="CdsDeclarationMessageBankDetails"/> class.
    /// </summary>
    /// <seealso cref="CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds.CdsDeclarationMessageBankDetails" />
    public class CdsDeclarationMessageBankDetails
    {
        /// <summary>
        /// Gets or sets the account number.
        /// </summary>
        /// <value>
        /// The account number.
        /// </value>
        public string AccountNumber { get; set; }

        /// <summary>
        /// Gets or sets the identifier.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public string Identifier { get; set; }
    }
}
