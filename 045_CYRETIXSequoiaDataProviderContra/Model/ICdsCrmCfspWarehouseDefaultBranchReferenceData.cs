namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds crm cfsp warehouse default branch reference data interface.  
   /// </summary>
    public interface ICdsCrmCfspWarehouseDefaultBranchReferenceData
    {
        /// <summary>
        ///     Gets or sets the cds crm cfsp warehouse default branch reference id.
        /// </summary>
        Guid CdsCrmCfspWarehouseDefaultBranchReferenceId { get; set; }

        /// <summary>
        ///     Gets or sets the cds crm cfsp warehouse default id.
        /// </summary>
        Guid CdsCrmCfspWarehouseDefaultId { get; set; }

        /// <summary>
        ///     Gets or sets the account id.
        /// </summary>
        Guid AccountId { get; set; }

        /// <summary>
        ///     Gets or sets the code.
        /// </summary>
        string Code { get; set; }
    }
}
