namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds
{
    /// <summary>
    /// The <see cref="CdsDeclarationMessageDefermentDetails"/> class
    /// </summary>
    public class CdsDeclarationMessageDefermentDetails
    {
        /// <summary>
        /// Gets or sets the first deferment.
        /// </summary>
        /// <value>
        /// The first deferment.
        /// </value>
        public string FirstDeferment { get; set; }

        /// <summary>
        /// Gets or sets the second deferment.
        /// </summary>
        /// <value>
        /// The second deferment.
        /// </value>
        public string SecondDeferment { get; set; }
    }
}
