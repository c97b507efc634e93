namespace CYRETIX.Sequoia.Client.Interface.PartyControl
{
    /// <summary>
    /// Defines the mask of the party controls fields.
    /// </summary>
    public class PartyControlMaskArgs
    {
        /// <summary>
        /// Gets or sets the mask for Id number field.
        /// </summary>
        public string IdentificationNumber { get; set; }

        /// <summary>
        /// Gets or sets the mask for Name field.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the mask for Street field.
        /// </summary>
        public string Street { get; set; }

        /// <summary>
        /// Gets or sets the mask for City field.
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the mask for PostCode field.
        /// </summary>
        public string PostCode { get; set; }

        /// <summary>
        /// Gets or sets the mask for ContactName field.
        /// </summary>
        public string ContactName { get; set; }

        /// <summary>
        /// Gets or sets the mask for ContactPhoneNumber field.
        /// </summary>
        public string ContactPhoneNumber { get; set; }

        /// <summary>
        /// Gets or sets the mask for ContactEmail field.
        /// </summary>
        public string ContactEmail { get; set; }
    }
}
