namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An accounting system lookup interface
    /// </summary>
    public interface IAccountingSystemLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code for a accounting system lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description for a accounting system lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
