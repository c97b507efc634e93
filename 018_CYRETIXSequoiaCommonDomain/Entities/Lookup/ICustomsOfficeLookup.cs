namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// A customs office lookup interface
    /// </summary>
    public interface ICustomsOfficeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code for a customs office lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Name for a customs office lookup instance
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the City for a customs office lookup instance
        /// </summary>
        string City { get; set; }
    }
}
