using System;
using System.Xml.Serialization;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;
using Newtonsoft.Json;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// This class declares the typed DataTable.
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class ErtsGoodsOnHandDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    private DataColumn mErtsInventoryReceiptIDColumn;
    private DataColumn mErtsInventoryIDColumn;
    private DataColumn mBadgeIDColumn;
    private DataColumn mErtsWarehouseLocationIDColumn;
    private DataColumn mLocationColumn;
    private DataColumn mAvailableColumn;
    private DataColumn mIsRecordDeletedColumn;
    private DataColumn mIsDeletedColumn;
    private DataColumn mAirWaybillPrefixColumn;
    private DataColumn mAirWaybillMasterColumn;
    private DataColumn mAirWayBillHouseColumn;
    private DataColumn mAirWaybillSplitReferenceColumn;
    private DataColumn mGoodsDescriptionColumn;
    private DataColumn mStatus1SetColumn;
    private DataColumn mRoleColumn;
    private DataColumn mIataPortCodeColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mModifiedOnColumn;

    /// <summary>
    /// Initializes a new instance of ErtsGoodsOnHandDataTable class.
    /// </summary>
    public ErtsGoodsOnHandDataTable() : base() {
    }

    /// <summary>
    /// Initializes a new instance of ErtsGoodsOnHandDataTable class.
    /// </summary>
    /// <param name="pInfo">A SerializationInfo object contains the information required to serialize the new ErtsGoodsOnHandDataTable instance.</param>
    /// <param name="pContext">A StreamingContext object contains the source and destination of the serialized stream associated with the new ErtsGoodsOnHandDataTable instance.</param>
    protected ErtsGoodsOnHandDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new ErtsGoodsOnHand(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(ErtsGoodsOnHand);
    }

    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.ErtsInventoryReceiptID"/> property.
    /// </summary>
    public DataColumn ErtsInventoryReceiptIDColumn {
      get {
        if (mErtsInventoryReceiptIDColumn != null) return mErtsInventoryReceiptIDColumn;
        mErtsInventoryReceiptIDColumn = GetColumn("ErtsInventoryReceiptID", true);
        return mErtsInventoryReceiptIDColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.ErtsInventoryID"/> property.
    /// </summary>
    public DataColumn ErtsInventoryIDColumn {
      get {
        if (mErtsInventoryIDColumn != null) return mErtsInventoryIDColumn;
        mErtsInventoryIDColumn = GetColumn("ErtsInventoryID", true);
        return mErtsInventoryIDColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.BadgeID"/> property.
    /// </summary>
    public DataColumn BadgeIDColumn {
      get {
        if (mBadgeIDColumn != null) return mBadgeIDColumn;
        mBadgeIDColumn = GetColumn("BadgeID", true);
        return mBadgeIDColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.ErtsWarehouseLocationID"/> property.
    /// </summary>
    public DataColumn ErtsWarehouseLocationIDColumn {
      get {
        if (mErtsWarehouseLocationIDColumn != null) return mErtsWarehouseLocationIDColumn;
        mErtsWarehouseLocationIDColumn = GetColumn("ErtsWarehouseLocationID", true);
        return mErtsWarehouseLocationIDColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.Location"/> property.
    /// </summary>
    public DataColumn LocationColumn {
      get {
        if (mLocationColumn != null) return mLocationColumn;
        mLocationColumn = GetColumn("Location", true);
        return mLocationColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.Available"/> property.
    /// </summary>
    public DataColumn AvailableColumn {
      get {
        if (mAvailableColumn != null) return mAvailableColumn;
        mAvailableColumn = GetColumn("Available", true);
        return mAvailableColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.IsRecordDeleted"/> property.
    /// </summary>
    public DataColumn IsRecordDeletedColumn {
      get {
        if (mIsRecordDeletedColumn != null) return mIsRecordDeletedColumn;
        mIsRecordDeletedColumn = GetColumn("IsRecordDeleted", true);
        return mIsRecordDeletedColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.IsDeleted"/> property.
    /// </summary>
    public DataColumn IsDeletedColumn {
      get {
        if (mIsDeletedColumn != null) return mIsDeletedColumn;
        mIsDeletedColumn = GetColumn("IsDeleted", true);
        return mIsDeletedColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.AirWaybillPrefix"/> property.
    /// </summary>
    public DataColumn AirWaybillPrefixColumn {
      get {
        if (mAirWaybillPrefixColumn != null) return mAirWaybillPrefixColumn;
        mAirWaybillPrefixColumn = GetColumn("AirWaybillPrefix", true);
        return mAirWaybillPrefixColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.AirWaybillMaster"/> property.
    /// </summary>
    public DataColumn AirWaybillMasterColumn {
      get {
        if (mAirWaybillMasterColumn != null) return mAirWaybillMasterColumn;
        mAirWaybillMasterColumn = GetColumn("AirWaybillMaster", true);
        return mAirWaybillMasterColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.AirWayBillHouse"/> property.
    /// </summary>
    public DataColumn AirWayBillHouseColumn {
      get {
        if (mAirWayBillHouseColumn != null) return mAirWayBillHouseColumn;
        mAirWayBillHouseColumn = GetColumn("AirWayBillHouse", true);
        return mAirWayBillHouseColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.AirWaybillSplitReference"/> property.
    /// </summary>
    public DataColumn AirWaybillSplitReferenceColumn {
      get {
        if (mAirWaybillSplitReferenceColumn != null) return mAirWaybillSplitReferenceColumn;
        mAirWaybillSplitReferenceColumn = GetColumn("AirWaybillSplitReference", true);
        return mAirWaybillSplitReferenceColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.GoodsDescription"/> property.
    /// </summary>
    public DataColumn GoodsDescriptionColumn {
      get {
        if (mGoodsDescriptionColumn != null) return mGoodsDescriptionColumn;
        mGoodsDescriptionColumn = GetColumn("GoodsDescription", true);
        return mGoodsDescriptionColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.Status1Set"/> property.
    /// </summary>
    public DataColumn Status1SetColumn {
      get {
        if (mStatus1SetColumn != null) return mStatus1SetColumn;
        mStatus1SetColumn = GetColumn("Status1Set", true);
        return mStatus1SetColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.Role"/> property.
    /// </summary>
    public DataColumn RoleColumn {
      get {
        if (mRoleColumn != null) return mRoleColumn;
        mRoleColumn = GetColumn("Role", true);
        return mRoleColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.IataPortCode"/> property.
    /// </summary>
    public DataColumn IataPortCodeColumn {
      get {
        if (mIataPortCodeColumn != null) return mIataPortCodeColumn;
        mIataPortCodeColumn = GetColumn("IataPortCode", true);
        return mIataPortCodeColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.CreatedBy"/> property.
    /// </summary>
    public DataColumn CreatedByColumn {
      get {
        if (mCreatedByColumn != null) return mCreatedByColumn;
        mCreatedByColumn = GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.CreatedOn"/> property.
    /// </summary>
    public DataColumn CreatedOnColumn {
      get {
        if (mCreatedOnColumn != null) return mCreatedOnColumn;
        mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.ModifiedBy"/> property.
    /// </summary>
    public DataColumn ModifiedByColumn {
      get {
        if (mModifiedByColumn != null) return mModifiedByColumn;
        mModifiedByColumn = GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="ErtsGoodsOnHand.ModifiedOn"/> property.
    /// </summary>
    public DataColumn ModifiedOnColumn {
      get {
        if (mModifiedOnColumn != null) return mModifiedOnColumn;
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Ccsuk";
      info.SourceTableName = "GoodsOnHand_View";
      info.ConcurrencyColumnName = "";
      info.SourceColumnNames = "*";
      System.Data.Common.DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("ErtsInventoryReceiptID", "ErtsInventoryReceiptID");
      columnMappings.Add("ErtsInventoryID", "ErtsInventoryID");
      columnMappings.Add("BadgeID", "BadgeID");
      columnMappings.Add("ErtsWarehouseLocationID", "ErtsWarehouseLocationID");
      columnMappings.Add("Location", "Location");
      columnMappings.Add("Available", "Available");
      columnMappings.Add("IsRecordDeleted", "IsRecordDeleted");
      columnMappings.Add("IsDeleted", "IsDeleted");
      columnMappings.Add("AirWaybillPrefix", "AirWaybillPrefix");
      columnMappings.Add("AirWaybillMaster", "AirWaybillMaster");
      columnMappings.Add("AirWayBillHouse", "AirWayBillHouse");
      columnMappings.Add("AirWaybillSplitReference", "AirWaybillSplitReference");
      columnMappings.Add("GoodsDescription", "GoodsDescription");
      columnMappings.Add("Status1Set", "Status1Set");
      columnMappings.Add("Role", "Role");
      columnMappings.Add("IataPortCode", "IataPortCode");
      columnMappings.Add("CreatedBy", "CreatedBy");
      columnMappings.Add("CreatedOn", "CreatedOn");
      columnMappings.Add("ModifiedBy", "ModifiedBy");
      columnMappings.Add("ModifiedOn", "ModifiedOn");
      return info;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      base.InitColumnProperties();
      ErtsInventoryReceiptIDColumn.Caption = "ErtsInventoryReceiptID";
      ErtsInventoryIDColumn.Caption = "ErtsInventoryID";
      BadgeIDColumn.Caption = "BadgeID";
      ErtsWarehouseLocationIDColumn.Caption = "ErtsWarehouseLocationID";
      LocationColumn.Caption = "Location";
      AvailableColumn.Caption = "Available";
      IsRecordDeletedColumn.Caption = "IsRecordDeleted";
      IsDeletedColumn.Caption = "IsDeleted";
      AirWaybillPrefixColumn.Caption = "AirWaybillPrefix";
      AirWaybillMasterColumn.Caption = "AirWaybillMaster";
      AirWayBillHouseColumn.Caption = "AirWayBillHouse";
      AirWaybillSplitReferenceColumn.Caption = "AirWaybillSplitReference";
      GoodsDescriptionColumn.Caption = "GoodsDescription";
      Status1SetColumn.Caption = "Status1Set";
      RoleColumn.Caption = "Role";
      IataPortCodeColumn.Caption = "IataPortCode";
      CreatedByColumn.Caption = "CreatedBy";
      CreatedOnColumn.Caption = "CreatedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      ModifiedOnColumn.Caption = "ModifiedOn";
    }
  }
}
