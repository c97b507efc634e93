using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    /// <summary>
    /// The ICdsCrmCfspWarehouseDefaultBranchReference interface.
    /// </summary>
    public interface ICdsCrmCfspWarehouseDefaultBranchReference : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code.
        /// </summary>
        /// <value>The code.</value>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the customer.
        /// </summary>
        /// <value>The customer.</value>
        IAccountLookup Customer { get; set; }
    }
}
