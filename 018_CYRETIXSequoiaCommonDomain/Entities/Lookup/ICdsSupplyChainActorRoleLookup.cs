namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An Cds Supply Chain Actor Role lookup interface
    /// </summary>
    public interface ICdsSupplyChainActorRoleLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Code for a Supply Chain Actor Role lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description for a Supply Chain Actor Role lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
