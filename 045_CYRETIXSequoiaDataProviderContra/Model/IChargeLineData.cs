#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     The charge line data.
    /// </summary>
    public interface IChargeLineData
    {
        /// <summary>
        ///     The charge line identifier
        /// </summary>
        Guid ChargeLineId { get; set; }

        /// <summary>
        ///     The job costing header identifier
        /// </summary>
        Guid JobCostingHeaderId { get; set; }

        /// <summary>
        ///     The charge code identifier
        /// </summary>
        Guid ChargeCodeId { get; set; }

        /// <summary>
        ///     The parent charge line identifier
        /// </summary>
        Guid? ParentChargeLineId { get; set; }

        /// <summary>
        ///     The display order
        /// </summary>
        int DisplayOrder { get; set; }

        /// <summary>
        ///     The accrual data
        /// </summary>
        IAccrualData AccrualData { get; set; }

        /// <summary>
        ///     The sale data
        /// </summary>
        ISaleData SaleData { get; set; }

        /// <summary>
        ///     The created by user identifier
        /// </summary>
        Guid CreatedBy { get; set; }

        /// <summary>
        ///     The created on date time UTC
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        ///     The modified by user identifier
        /// </summary>
        Guid? ModifiedBy { get; set; }

        /// <summary>
        ///     The modified on date time UTC
        /// </summary>
        DateTime? ModifiedOn { get; set; }

        /// <summary>
        ///     Flag indicating whether a charge line has been deleted
        /// </summary>
        bool IsDeleted { get; set; }

        /// <summary>
        ///     Flag indicating whether the charge line is generated automatically by the server
        /// </summary>
        bool IsGeneratedByServer { get; set; }

        /// <summary>
        ///     The job reference
        /// </summary>
        string JobReference { get; set; }

        /// <summary>
        ///     The other reference
        /// </summary>
        string OtherReference { get; set; }
    }
}
