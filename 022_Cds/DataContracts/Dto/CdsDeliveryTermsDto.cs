namespace CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto
{
    /// <summary>
    /// CDS Delivery terms
    /// </summary>
    public class CdsDeliveryTermsDto
    {
        /// <summary>
        /// Gets or sets the inco term.
        /// </summary>
        /// <value>
        /// The inco term.
        /// </value>
        public string IncoTerm { get; set; }

        /// <summary>
        /// Gets or sets the country code.
        /// </summary>
        /// <value>
        /// The country code.
        /// </value>
        public string CountryCode { get; set; }

        /// <summary>
        /// Gets or sets the description.
        /// </summary>
        /// <value>
        /// The description.
        /// </value>
        public string Description { get; set; }

        /// <summary>
        /// Gets or sets the UN location.
        /// </summary>
        /// <value>
        /// The UN location.
        /// </value>
        public string UnLocation { get; set; }

        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        /// <value>
        /// The name.
        /// </value>
        public string Name { get; set; }
    }
}
