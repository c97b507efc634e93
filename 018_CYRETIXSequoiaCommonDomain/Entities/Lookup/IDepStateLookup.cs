namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An DepState lookup interface
    /// </summary>
    public interface IDepStateLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the description of an DepState lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
