namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An entry route lookup interface
    /// </summary>
    public interface IEntryRouteLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code of an entry route lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the description of an entry route lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
