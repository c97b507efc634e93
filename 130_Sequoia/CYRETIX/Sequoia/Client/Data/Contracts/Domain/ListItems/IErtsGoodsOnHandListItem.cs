/*
 * Declares one goods-on-hand row over IRecordIdentifier, keyed by a receipt ID and an inventory
 * ID. It carries air waybill parts, availability, location, customs summary and audit fields.
 */
using System;

namespace CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems
{
    /// <summary>
    /// A row of the client's ErtsGoodsOnHand list, as the list service returns it.
    /// </summary>
    public interface IErtsGoodsOnHandListItem : IRecordIdentifier
    {
        Guid ErtsInventoryReceiptID { get; set; }

        Guid ErtsInventoryID { get; set; }

        Guid? BadgeID { get; set; }

        string AirWaybillPrefix { get; set; }

        string AirWaybillMaster { get; set; }

        /// <summary>
        /// Spelled AirWayBillHouse here, unlike AirWaybillHouse on the other rows, so anything
        /// referring to it by name must use this spelling.
        /// </summary>
        string AirWayBillHouse { get; set; }

        string AirWaybillSplitReference { get; set; }

        int? Available { get; set; }

        string GoodsDescription { get; set; }

        string Location { get; set; }

        string WarehouseLocationReference { get; set; }

        DateTime? Status1Set { get; set; }

        string CustomsSummaryText { get; set; }

        DateTime? CustomsSummaryTime { get; set; }

        string CustomsStatusCode { get; set; }

        bool IsDeleted { get; set; }

        /// <summary>
        /// IsDeleted and IsRecordDeleted are two separate plain flags, and nothing in the interface
        /// links their values.
        /// </summary>
        bool IsRecordDeleted { get; set; }

        string Role { get; set; }

        string IataPortCode { get; set; }

        int? NumberOfChildren { get; set; }

        string CreatedBy { get; set; }

        DateTime CreatedOn { get; set; }

        string ModifiedBy { get; set; }

        DateTime? ModifiedOn { get; set; }

        DateTime? Finalised { get; set; }
    }
}
