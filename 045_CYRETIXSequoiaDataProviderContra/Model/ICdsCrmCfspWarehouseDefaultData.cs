namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///     The cds crm cfsp warehouse default data interface. 
    /// </summary>
    public interface ICdsCrmCfspWarehouseDefaultData
    {
        /// <summary>
        ///     Gets or sets the cds crm cfsp warehouse default id.
        /// </summary>
        Guid CdsCrmCfspWarehouseDefaultId { get; set; }

        /// <summary>
        ///     Gets or sets the account id.
        /// </summary>
        Guid AccountId { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether is cfsp trader.
        /// </summary>
        bool IsCfspTrader { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether requires supplementary declarations.
        /// </summary>
        bool RequiresSupplementaryDeclarations { get; set; }

        /// <summary>
        ///     Gets or sets the supplementary badge id.
        /// </summary>
        Guid? SupplementaryBadgeId { get; set; }

        /// <summary>
        ///     Gets or sets the removal customer id.
        /// </summary>
        Guid? RemovalCustomerId { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether requires final supplementary declaration.
        /// </summary>
        bool RequiresFinalSupplementaryDeclarations { get; set; }

        /// <summary>
        ///     Gets or sets the cfsp authorisation number.
        /// </summary>
        string CfspAuthorisationNumber { get; set; }

        /// <summary>
        ///     Gets or sets the default warehouse identity.
        /// </summary>
        string DefaultWarehouseIdentity { get; set; }

        /// <summary>
        ///     Gets or sets the default warehouse site.
        /// </summary>
        string DefaultWarehouseSite { get; set; }

        /// <summary>
        ///     Gets or sets the branch references.
        /// </summary>
        IList<ICdsCrmCfspWarehouseDefaultBranchReferenceData> BranchReferences { get; set; }
    }
}
