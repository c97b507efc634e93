/*
 * A flat row in the goods-on-hand list. It holds the receipt and inventory IDs, air waybill parts,
 * stock count, location, status and customs fields, deletion flags and audit fields. It implements
 * the list-item and record-identifier interfaces so that grids and binding managers can handle it.
 */
namespace CYRETIX.Sequoia.Client.Erts.GoodsOnHand
{
  #region Using Directives

  using System;

  using CYRETIX.Sequoia.Client.Data.Contracts.Domain;
  using CYRETIX.Sequoia.Client.Data.Contracts.Domain.ListItems;
  
  #endregion

  public class ErtsGoodsOnHandListViewObject : IErtsGoodsOnHandListItem, IRecordIdentifier
  {
    /// <summary>
    /// The key is the inventory receipt ID, not ErtsInventoryID. Two rows for the same inventory
    /// but different receipts therefore get different keys, and an entity fetch by this key returns
    /// the receipt.
    /// </summary>
    public Guid PrimaryKey
    {
      get { return ErtsInventoryReceiptID; }
    }

    /// <summary>
    /// Both IDs are non-nullable Guids and default to Guid.Empty until they are set. BadgeID is
    /// nullable and stays null when unset.
    /// </summary>
    public Guid ErtsInventoryReceiptID { get; set; }
    public Guid ErtsInventoryID { get; set; }
    public Guid? BadgeID { get; set; }
    public string AirWaybillPrefix { get; set; }
    public string AirWaybillMaster { get; set; }
    public string AirWayBillHouse { get; set; }
    public string AirWaybillSplitReference { get; set; }
    public int? Available { get; set; }
    public string GoodsDescription { get; set; }
    public string Location { get; set; }
    public string WarehouseLocationReference { get; set; }
    public DateTime? Status1Set { get; set; }
    public string CustomsSummaryText { get; set; }
    public DateTime? CustomsSummaryTime { get; set; }
    public string CustomsStatusCode { get; set; }
    public bool IsDeleted { get; set; }
    public bool IsRecordDeleted { get; set; }
    public string Role { get; set; }
    public string IataPortCode { get; set; }
    public int? NumberOfChildren { get; set; }

    #region Implementing IListViewObject

    public string CreatedBy { get; set; }

    public DateTime CreatedOn { get; set; }

    public string ModifiedBy { get; set; }

    public DateTime? ModifiedOn { get; set; }

    public DateTime? Finalised { get; set; }

    #endregion

    /// <summary>
    /// Returns this same instance, so a binding or column that asks for Self gets the whole row
    /// object rather than one of its values.
    /// </summary>
    public ErtsGoodsOnHandListViewObject Self
    {
      get { return this; }
    }
  }
}
