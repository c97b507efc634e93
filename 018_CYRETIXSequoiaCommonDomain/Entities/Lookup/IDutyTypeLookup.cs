namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// A duty type lookup interface
    /// </summary>
    public interface IDutyTypeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the description for a duty type lookup instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the code for a duty type lookup instance
        /// </summary>
        string Code { get; set; }
    }
}
