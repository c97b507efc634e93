using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    /// <summary>
    /// The ICdsCrmCfspWarehouseDefault interface.
    /// </summary>
    public interface ICdsCrmCfspWarehouseDefault : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the account.
        /// </summary>
        /// <value>The account.</value>
        IEntityIdentifier Account { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is CFSP trader.
        /// </summary>
        /// <value>
        ///   <c>true</c> if this instance is CFSP trader; otherwise, <c>false</c>.
        /// </value>
        bool IsCfspTrader { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [requires supplementary declarations].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [requires supplementary declarations]; otherwise, <c>false</c>.
        /// </value>
        bool RequiresSupplementaryDeclarations { get; set; }

        /// <summary>
        /// Gets or sets the supplementary badge.
        /// </summary>
        /// <value>The supplementary badge.</value>
        IBadgeLookup SupplementaryBadge { get; set; }

        /// <summary>
        /// Gets or sets the warehouse premises.
        /// </summary>
        /// <value>The warehouse premises.</value>
        IWarehousePremisesLookup WarehousePremises { get; set; }

        /// <summary>
        /// Gets or sets the removal customer.
        /// </summary>
        /// <value>The removal customer.</value>
        IAccountLookup RemovalCustomer { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [requires final supplementary declarations].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [requires final supplementary declarations]; otherwise, <c>false</c>.
        /// </value>
        bool RequiresFinalSupplementaryDeclarations { get; set; }

        /// <summary>
        /// Gets or sets the CFSP authorisation number.
        /// </summary>
        /// <value>The CFSP authorisation number.</value>
        string CfspAuthorisationNumber { get; set; }

        /// <summary>
        /// Gets or sets the branch references.
        /// </summary>
        /// <value>The branch references.</value>
        IList<ICdsCrmCfspWarehouseDefaultBranchReference> BranchReferences { get; set; }

        /// <summary>
        /// Gets or sets the default warehouse identity.
        /// </summary>
        /// <value>The default warehouse identity.</value>
        string DefaultWarehouseIdentity { get; set; }

        /// <summary>
        /// Gets or sets the default warehouse site.
        /// </summary>
        /// <value>The default warehouse site.</value>
        string DefaultWarehouseSite { get; set; }
    }
}
