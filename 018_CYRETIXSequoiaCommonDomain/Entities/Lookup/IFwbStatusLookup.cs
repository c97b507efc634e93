namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An Fwb Status lookup interface
    /// </summary>
    public interface IFwbStatusLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Description for an fwb status lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
