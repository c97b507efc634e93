namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Specifies Trader created by BackEnd
    /// behaviour for Profile.
    /// </summary>
    public interface INctsDefaultPrinciple : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the account.
        /// </summary>
        /// <value>
        /// The account.
        /// </value>
        CYRETIX.Sequoia.Common.Domain.Entities.Lookup.IAccountLookup Account { get; set; }
        /// <summary>
        /// Gets or sets the NCTS declaration trader identity.
        /// </summary>
        /// <value>The NCTS declaration trader identity.</value>
        string NctsDeclarationTraderIdentity { get; set; }
    }
}
