namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Interface for <see cref="NctsProfileFallback"/>.
    /// </summary>
    public interface INctsProfileFallback : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the authorised consignor.
        /// </summary>
        string AuthorisedConsignor { get; set; }

        /// <summary>
        /// Gets or sets the guarantee type.
        /// </summary>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.INctsGuaranteeTypeLookup GuaranteeType { get; set; }

        /// <summary>
        /// Gets or sets the business continuity authorisation number.
        /// </summary>
        string BusinessContinuityAuthorisationNumber { get; set; }

        /// <summary>
        /// Gets or sets the next serial number.
        /// </summary>
        string NextSerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the end serial number.
        /// </summary>
        string EndSerialNumber { get; set; }

        /// <summary>
        /// Gets or sets the guarantee reference.
        /// </summary>
        string GuaranteeReference { get; set; }

        /// <summary>
        /// Gets or sets the profile description.
        /// </summary>
        string ProfileDescription { get; set; }
    }
}
