namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An Cds Preference lookup interface
    /// </summary>
    public interface ICdsPreferenceLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code for an cds Preference lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description for an Cds Preference lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
