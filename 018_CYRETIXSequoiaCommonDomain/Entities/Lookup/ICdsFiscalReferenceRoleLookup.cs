namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An CDS Fiscal reference role lookup interface
    /// </summary>
    public interface ICdsFiscalReferenceRoleLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code for a Fiscal reference role lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description for a Fiscal reference role lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
