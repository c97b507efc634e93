namespace CYRETIX.Sequoia.Service.Contracts.MessageProcessingService.DataContracts.Response.Cds
{
    public class CdsDeclarationMessageAdditionalInformationResult
    {
        /// <summary>
        /// Gets or sets the code
        /// </summary>
        /// <value>
        /// The code
        /// </value>
        public string Code { get; set; }

        /// <summary>
        /// Gets or sets the item
        /// </summary>
        /// <value>
        /// The item
        /// </value>
        public int Item { get; set; }

        /// <summary>
        /// Gets or sets the description
        /// </summary>
        /// <value>
        /// The description
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>
        /// The result.
        /// </value>
        public CdsDeclarationMessageAdditionalInformationResult Result { get; set; }
    }
}
