/*
 * Defines a typed DataTable for shipment records that builds its rows as Shipment objects, gives
 * each column a cached property, and describes how the table maps onto a relational source. Each
 * column property looks up its DataColumn by name once and keeps it in a private field, so the
 * table's columns must already exist under those names when a property is first read.
 * CreateTableMappingInfo pairs every column with a source column of the same name and names
 * RowVersion as the concurrency column, and UpdateTableMappingInfo then rewrites how RowVersion is
 * set on update. InitColumnProperties reads every property, which fills all cached fields and sets
 * each caption to the column's own name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// This class represents the strongly named DataTable class.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ShipmentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Cache for the column found by ShipmentIDColumn; like every field below, it stays null until
    /// its property first runs and is then reused, and no constructor here sets it.
    /// </summary>
    DataColumn mShipmentIDColumn;
    DataColumn mShipmentTypeIDColumn;
    DataColumn mShipmentCategoryIDColumn;
    DataColumn mShipmentStateIDColumn;
    DataColumn mConsolidationIDColumn;
    DataColumn mOriginUnLocationIDColumn;
    DataColumn mDestinationUnLocationIDColumn;
    DataColumn mConsignorAccountIDColumn;
    DataColumn mConsigneeAccountIDColumn;
    DataColumn mAirCarrierIDColumn;
    DataColumn mOceanCarrierIDColumn;
    DataColumn mDeliveryDestinationUnLocationIDColumn;
    DataColumn mDeliveryTransportCountryIDColumn;
    DataColumn mDeliveryTransportModeIDColumn;
    DataColumn mDeliveryDestinationShedIDColumn;
    DataColumn mShipmentReferenceColumn;
    DataColumn mFlightNumberColumn;
    DataColumn mShipmentDateColumn;
    DataColumn mPackagesColumn;
    DataColumn mGrossWeightColumn;
    DataColumn mGoodsDescriptionColumn;
    DataColumn mMasterColumn;
    DataColumn mHouseColumn;
    DataColumn mMasterUcrColumn;
    DataColumn mMasterUcrCloseDateTimeColumn;
    DataColumn mVoyageColumn;
    DataColumn mVesselColumn;
    DataColumn mShipmentStateDateTimeColumn;
    DataColumn mDeliveryTransportIdentityColumn;
    DataColumn mDeliveryDestinationDateColumn;
    DataColumn mIsPendingDisassociationColumn;
    DataColumn mHasCloseMucrBeenSentColumn;
    DataColumn mCanCloseMucrBeSentColumn;
    DataColumn mFhlStatusColumn;
    DataColumn mFhlStatusDateTimeColumn;
    DataColumn mFwbStatusColumn;
    DataColumn mIsDeletedColumn;
    DataColumn mCreatedByColumn;
    DataColumn mCreatedOnColumn;
    DataColumn mModifiedByColumn;
    DataColumn mModifiedOnColumn;
    DataColumn mRowVersionColumn;
    DataColumn mFhlStatusExplanationColumn;
    DataColumn mFwbStatusExplanationColumn;
    DataColumn mTrailerNumberColumn;
    /// <summary>
    /// Each field's column name string appears again in its property's lookup, in both halves of
    /// its mapping pair and as its caption, so adding or renaming a column means changing all of
    /// these together.
    /// </summary>
    DataColumn mLatestMessageLogIDColumn;
    
    /// <summary>
    /// Declares no columns itself; each property finds its column by name only when first read, so
    /// the table's schema must hold those names by then.
    /// </summary>
    public ShipmentDataTable() { }

    /// <summary>
    /// Deserialization constructor needed by the Serializable type; the base constructor restores
    /// the table from pInfo and pContext, and because nothing here sets the cached fields they
    /// start null and are refilled on first property access.
    /// </summary>
    protected ShipmentDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable calls this whenever it builds a new row, so every row this table creates is a
    /// Shipment wrapping the given builder; it must stay in step with GetRowType.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new Shipment(pRowBuilder);
    }
    /// <summary>
    /// Reports Shipment as the row type DataTable uses when it creates typed row arrays, which must
    /// agree with the rows made by NewRowFromBuilder.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(Shipment);
    }
    /// <summary>
    /// Returns the fixed key "default" for every instance, so all tables of this class report the
    /// same data source key whatever data they hold.
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }
    /// <summary>
    /// Returns the cached column if there is one; otherwise calls GetColumn with the name and true
    /// and stores the result. A null result is not kept as a cache hit, so the lookup runs again on
    /// the next read. The name must match the one used in CreateTableMappingInfo and
    /// InitColumnProperties.
    /// </summary>
    public DataColumn ShipmentIDColumn {
      get {
        if (mShipmentIDColumn != null)
          return mShipmentIDColumn;
        mShipmentIDColumn = GetColumn("ShipmentID", true);
        return mShipmentIDColumn;
      }
    }
    public DataColumn ShipmentTypeIDColumn {
      get {
        if (mShipmentTypeIDColumn != null)
          return mShipmentTypeIDColumn;
        mShipmentTypeIDColumn = GetColumn("ShipmentTypeID", true);
        return mShipmentTypeIDColumn;
      }
    }
    public DataColumn ShipmentCategoryIDColumn {
      get {
        if (mShipmentCategoryIDColumn != null)
          return mShipmentCategoryIDColumn;
        mShipmentCategoryIDColumn = GetColumn("ShipmentCategoryID", true);
        return mShipmentCategoryIDColumn;
      }
    }
    public DataColumn ShipmentStateIDColumn {
      get {
        if (mShipmentStateIDColumn != null)
          return mShipmentStateIDColumn;
        mShipmentStateIDColumn = GetColumn("ShipmentStateID", true);
        return mShipmentStateIDColumn;
      }
    }
    public DataColumn ConsolidationIDColumn {
      get {
        if (mConsolidationIDColumn != null)
          return mConsolidationIDColumn;
        mConsolidationIDColumn = GetColumn("ConsolidationID", true);
        return mConsolidationIDColumn;
      }
    }
    public DataColumn OriginUnLocationIDColumn {
      get {
        if (mOriginUnLocationIDColumn != null)
          return mOriginUnLocationIDColumn;
        mOriginUnLocationIDColumn = GetColumn("OriginUnLocationID", true);
        return mOriginUnLocationIDColumn;
      }
    }
    public DataColumn DestinationUnLocationIDColumn {
      get {
        if (mDestinationUnLocationIDColumn != null)
          return mDestinationUnLocationIDColumn;
        mDestinationUnLocationIDColumn = GetColumn("DestinationUnLocationID", true);
        return mDestinationUnLocationIDColumn;
      }
    }
    public DataColumn ConsignorAccountIDColumn {
      get {
        if (mConsignorAccountIDColumn != null)
          return mConsignorAccountIDColumn;
        mConsignorAccountIDColumn = GetColumn("ConsignorAccountID", true);
        return mConsignorAccountIDColumn;
      }
    }
    public DataColumn ConsigneeAccountIDColumn {
      get {
        if (mConsigneeAccountIDColumn != null)
          return mConsigneeAccountIDColumn;
        mConsigneeAccountIDColumn = GetColumn("ConsigneeAccountID", true);
        return mConsigneeAccountIDColumn;
      }
    }
    public DataColumn AirCarrierIDColumn {
      get {
        if (mAirCarrierIDColumn != null)
          return mAirCarrierIDColumn;
        mAirCarrierIDColumn = GetColumn("AirCarrierID", true);
        return mAirCarrierIDColumn;
      }
    }
    public DataColumn OceanCarrierIDColumn {
      get {
        if (mOceanCarrierIDColumn != null)
          return mOceanCarrierIDColumn;
        mOceanCarrierIDColumn = GetColumn("OceanCarrierID", true);
        return mOceanCarrierIDColumn;
      }
    }
    /// <summary>
    /// Name strings are matched exactly as written, and the compiler does not check them; a
    /// misspelling here surfaces only through whatever GetColumn returns on the first read of this
    /// property.
    /// </summary>
    public DataColumn DeliveryDestinationUnLocationIDColumn {
      get {
        if (mDeliveryDestinationUnLocationIDColumn != null)
          return mDeliveryDestinationUnLocationIDColumn;
        mDeliveryDestinationUnLocationIDColumn = GetColumn("DeliveryDestinationUnLocationID", true);
        return mDeliveryDestinationUnLocationIDColumn;
      }
    }
    public DataColumn DeliveryTransportCountryIDColumn {
      get {
        if (mDeliveryTransportCountryIDColumn != null)
          return mDeliveryTransportCountryIDColumn;
        mDeliveryTransportCountryIDColumn = GetColumn("DeliveryTransportCountryID", true);
        return mDeliveryTransportCountryIDColumn;
      }
    }
    public DataColumn DeliveryTransportModeIDColumn {
      get {
        if (mDeliveryTransportModeIDColumn != null)
          return mDeliveryTransportModeIDColumn;
        mDeliveryTransportModeIDColumn = GetColumn("DeliveryTransportModeID", true);
        return mDeliveryTransportModeIDColumn;
      }
    }
    public DataColumn DeliveryDestinationShedIDColumn {
      get {
        if (mDeliveryDestinationShedIDColumn != null)
          return mDeliveryDestinationShedIDColumn;
        mDeliveryDestinationShedIDColumn = GetColumn("DeliveryDestinationShedID", true);
        return mDeliveryDestinationShedIDColumn;
      }
    }
    public DataColumn ShipmentReferenceColumn {
      get {
        if (mShipmentReferenceColumn != null)
          return mShipmentReferenceColumn;
        mShipmentReferenceColumn = GetColumn("ShipmentReference", true);
        return mShipmentReferenceColumn;
      }
    }
    public DataColumn FlightNumberColumn {
      get {
        if (mFlightNumberColumn != null)
          return mFlightNumberColumn;
        mFlightNumberColumn = GetColumn("FlightNumber", true);
        return mFlightNumberColumn;
      }
    }
    /// <summary>
    /// After the first successful read, every call returns the same DataColumn object, so settings
    /// made on it, such as the Caption set in InitColumnProperties, are seen by every later caller.
    /// </summary>
    public DataColumn ShipmentDateColumn {
      get {
        if (mShipmentDateColumn != null)
          return mShipmentDateColumn;
        mShipmentDateColumn = GetColumn("ShipmentDate", true);
        return mShipmentDateColumn;
      }
    }
    public DataColumn PackagesColumn {
      get {
        if (mPackagesColumn != null)
          return mPackagesColumn;
        mPackagesColumn = GetColumn("Packages", true);
        return mPackagesColumn;
      }
    }
    public DataColumn GrossWeightColumn {
      get {
        if (mGrossWeightColumn != null)
          return mGrossWeightColumn;
        mGrossWeightColumn = GetColumn("GrossWeight", true);
        return mGrossWeightColumn;
      }
    }
    public DataColumn GoodsDescriptionColumn {
      get {
        if (mGoodsDescriptionColumn != null)
          return mGoodsDescriptionColumn;
        mGoodsDescriptionColumn = GetColumn("GoodsDescription", true);
        return mGoodsDescriptionColumn;
      }
    }
    public DataColumn MasterColumn {
      get {
        if (mMasterColumn != null)
          return mMasterColumn;
        mMasterColumn = GetColumn("Master", true);
        return mMasterColumn;
      }
    }
    public DataColumn HouseColumn {
      get {
        if (mHouseColumn != null)
          return mHouseColumn;
        mHouseColumn = GetColumn("House", true);
        return mHouseColumn;
      }
    }
    public DataColumn MasterUcrColumn {
      get {
        if (mMasterUcrColumn != null)
          return mMasterUcrColumn;
        mMasterUcrColumn = GetColumn("MasterUcr", true);
        return mMasterUcrColumn;
      }
    }
    public DataColumn MasterUcrCloseDateTimeColumn {
      get {
        if (mMasterUcrCloseDateTimeColumn != null)
          return mMasterUcrCloseDateTimeColumn;
        mMasterUcrCloseDateTimeColumn = GetColumn("MasterUcrCloseDateTime", true);
        return mMasterUcrCloseDateTimeColumn;
      }
    }
    public DataColumn VoyageColumn {
      get {
        if (mVoyageColumn != null)
          return mVoyageColumn;
        mVoyageColumn = GetColumn("Voyage", true);
        return mVoyageColumn;
      }
    }
    public DataColumn VesselColumn {
      get {
        if (mVesselColumn != null)
          return mVesselColumn;
        mVesselColumn = GetColumn("Vessel", true);
        return mVesselColumn;
      }
    }
    public DataColumn ShipmentStateDateTimeColumn {
      get {
        if (mShipmentStateDateTimeColumn != null)
          return mShipmentStateDateTimeColumn;
        mShipmentStateDateTimeColumn = GetColumn("ShipmentStateDateTime", true);
        return mShipmentStateDateTimeColumn;
      }
    }
    public DataColumn DeliveryTransportIdentityColumn {
      get {
        if (mDeliveryTransportIdentityColumn != null)
          return mDeliveryTransportIdentityColumn;
        mDeliveryTransportIdentityColumn = GetColumn("DeliveryTransportIdentity", true);
        return mDeliveryTransportIdentityColumn;
      }
    }
    public DataColumn DeliveryDestinationDateColumn {
      get {
        if (mDeliveryDestinationDateColumn != null)
          return mDeliveryDestinationDateColumn;
        mDeliveryDestinationDateColumn = GetColumn("DeliveryDestinationDate", true);
        return mDeliveryDestinationDateColumn;
      }
    }
    public DataColumn IsPendingDisassociationColumn {
      get {
        if (mIsPendingDisassociationColumn != null)
          return mIsPendingDisassociationColumn;
        mIsPendingDisassociationColumn = GetColumn("IsPendingDisassociation", true);
        return mIsPendingDisassociationColumn;
      }
    }
    public DataColumn HasCloseMucrBeenSentColumn {
      get {
        if (mHasCloseMucrBeenSentColumn != null)
          return mHasCloseMucrBeenSentColumn;
        mHasCloseMucrBeenSentColumn = GetColumn("HasCloseMucrBeenSent", true);
        return mHasCloseMucrBeenSentColumn;
      }
    }
    public DataColumn CanCloseMucrBeSentColumn {
      get {
        if (mCanCloseMucrBeSentColumn != null)
          return mCanCloseMucrBeSentColumn;
        mCanCloseMucrBeSentColumn = GetColumn("CanCloseMucrBeSent", true);
        return mCanCloseMucrBeSentColumn;
      }
    }
    public DataColumn FhlStatusColumn {
      get {
        if (mFhlStatusColumn != null)
          return mFhlStatusColumn;
        mFhlStatusColumn = GetColumn("FhlStatus", true);
        return mFhlStatusColumn;
      }
    }
    public DataColumn FhlStatusDateTimeColumn {
      get {
        if (mFhlStatusDateTimeColumn != null)
          return mFhlStatusDateTimeColumn;
        mFhlStatusDateTimeColumn = GetColumn("FhlStatusDateTime", true);
        return mFhlStatusDateTimeColumn;
      }
    }
    public DataColumn FwbStatusColumn {
      get {
        if (mFwbStatusColumn != null)
          return mFwbStatusColumn;
        mFwbStatusColumn = GetColumn("FwbStatus", true);
        return mFwbStatusColumn;
      }
    }
    /// <summary>
    /// IsDeleted is an ordinary column here; nothing in this class filters or hides rows by its
    /// value.
    /// </summary>
    public DataColumn IsDeletedColumn {
      get {
        if (mIsDeletedColumn != null)
          return mIsDeletedColumn;
        mIsDeletedColumn = GetColumn("IsDeleted", true);
        return mIsDeletedColumn;
      }
    }
    public DataColumn CreatedByColumn {
      get {
        if (mCreatedByColumn != null)
          return mCreatedByColumn;
        mCreatedByColumn = GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      }
    }
    public DataColumn CreatedOnColumn {
      get {
        if (mCreatedOnColumn != null)
          return mCreatedOnColumn;
        mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }
    public DataColumn ModifiedByColumn {
      get {
        if (mModifiedByColumn != null)
          return mModifiedByColumn;
        mModifiedByColumn = GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }
    public DataColumn ModifiedOnColumn {
      get {
        if (mModifiedOnColumn != null)
          return mModifiedOnColumn;
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }
    /// <summary>
    /// RowVersion is the column that CreateTableMappingInfo names for concurrency and whose update
    /// text UpdateTableMappingInfo sets, so renaming it means changing those strings as well.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null)
          return mRowVersionColumn;
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }
    public DataColumn FhlStatusExplanationColumn {
      get {
        if (mFhlStatusExplanationColumn != null)
          return mFhlStatusExplanationColumn;
        mFhlStatusExplanationColumn = GetColumn("FhlStatusExplanation", true);
        return mFhlStatusExplanationColumn;
      }
    }
    public DataColumn FwbStatusExplanationColumn {
      get {
        if (mFwbStatusExplanationColumn != null)
          return mFwbStatusExplanationColumn;
        mFwbStatusExplanationColumn = GetColumn("FwbStatusExplanation", true);
        return mFwbStatusExplanationColumn;
      }
    }
    public DataColumn TrailerNumberColumn {
      get {
        if (mTrailerNumberColumn != null)
          return mTrailerNumberColumn;
        mTrailerNumberColumn = GetColumn("TrailerNumber", true);
        return mTrailerNumberColumn;
      }
    }
    /// <summary>
    /// Last of the lazily cached columns; the mapping pairs and the caption list follow the same
    /// column order as these properties.
    /// </summary>
    public DataColumn LatestMessageLogIDColumn {
      get {
        if (mLatestMessageLogIDColumn != null)
          return mLatestMessageLogIDColumn;
        mLatestMessageLogIDColumn = GetColumn("LatestMessageLogID", true);
        return mLatestMessageLogIDColumn;
      }
    }
    /// <summary>
    /// Builds the mapping from this table to its source: owner and table name both Shipment,
    /// RowVersion as the concurrency column, "*" as the source column list, and then an explicit
    /// name pair for every column.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this) { SourceOwnerName = "Shipment", SourceTableName = "Shipment" };
      // Must name a column that is also in the pairs below and in the table, since the same name
      // is used again when UpdateTableMappingInfo sets its update text.
      mappingInfo.ConcurrencyColumnName = "RowVersion";
      // The text * is given as the source column list rather than the names below; the explicit
      // pairs still decide which table column each source column lands in.
      mappingInfo.SourceColumnNames = "*";
      // Each Add pairs a source column name with a table column name, and every pair here uses the
      // same name on both sides, so names pass through unchanged.
      var colMap = mappingInfo.TableMapping.ColumnMappings;
      // Cleared first so the collection holds exactly the pairs added here, whatever the
      // RdbTableMappingInfo constructor may already have put in it.
      colMap.Clear();
      colMap.Add("ShipmentID", "ShipmentID");
      colMap.Add("ShipmentTypeID", "ShipmentTypeID");
      colMap.Add("ShipmentCategoryID", "ShipmentCategoryID");
      colMap.Add("ShipmentStateID", "ShipmentStateID");
      colMap.Add("ConsolidationID", "ConsolidationID");
      colMap.Add("OriginUnLocationID", "OriginUnLocationID");
      colMap.Add("DestinationUnLocationID", "DestinationUnLocationID");
      colMap.Add("ConsignorAccountID", "ConsignorAccountID");
      colMap.Add("ConsigneeAccountID", "ConsigneeAccountID");
      colMap.Add("AirCarrierID", "AirCarrierID");
      colMap.Add("OceanCarrierID", "OceanCarrierID");
      colMap.Add("DeliveryDestinationUnLocationID", "DeliveryDestinationUnLocationID");
      colMap.Add("DeliveryTransportCountryID", "DeliveryTransportCountryID");
      colMap.Add("DeliveryTransportModeID", "DeliveryTransportModeID");
      colMap.Add("DeliveryDestinationShedID", "DeliveryDestinationShedID");
      colMap.Add("ShipmentReference", "ShipmentReference");
      colMap.Add("FlightNumber", "FlightNumber");
      colMap.Add("ShipmentDate", "ShipmentDate");
      colMap.Add("Packages", "Packages");
      colMap.Add("GrossWeight", "GrossWeight");
      colMap.Add("GoodsDescription", "GoodsDescription");
      colMap.Add("Master", "Master");
      colMap.Add("House", "House");
      colMap.Add("MasterUcr", "MasterUcr");
      colMap.Add("MasterUcrCloseDateTime", "MasterUcrCloseDateTime");
      colMap.Add("Voyage", "Voyage");
      colMap.Add("Vessel", "Vessel");
      colMap.Add("ShipmentStateDateTime", "ShipmentStateDateTime");
      colMap.Add("DeliveryTransportIdentity", "DeliveryTransportIdentity");
      colMap.Add("DeliveryDestinationDate", "DeliveryDestinationDate");
      colMap.Add("IsPendingDisassociation", "IsPendingDisassociation");
      colMap.Add("HasCloseMucrBeenSent", "HasCloseMucrBeenSent");
      colMap.Add("CanCloseMucrBeSent", "CanCloseMucrBeSent");
      colMap.Add("FhlStatus", "FhlStatus");
      colMap.Add("FhlStatusDateTime", "FhlStatusDateTime");
      colMap.Add("FwbStatus", "FwbStatus");
      colMap.Add("IsDeleted", "IsDeleted");
      colMap.Add("CreatedBy", "CreatedBy");
      colMap.Add("CreatedOn", "CreatedOn");
      colMap.Add("ModifiedBy", "ModifiedBy");
      colMap.Add("ModifiedOn", "ModifiedOn");
      colMap.Add("RowVersion", "RowVersion");
      colMap.Add("FhlStatusExplanation", "FhlStatusExplanation");
      colMap.Add("FwbStatusExplanation", "FwbStatusExplanation");
      colMap.Add("TrailerNumber", "TrailerNumber");
      // A column left out of this list gets no explicit pair, so keep the list in step with the
      // fields and properties above.
      colMap.Add("LatestMessageLogID", "LatestMessageLogID");
      return mappingInfo;
    }

    /// <summary>
    /// Lets the base refresh the mapping first, then sets the update entry for RowVersion to the
    /// text RowVersion+1. Assigning after the base call means this entry replaces anything the base
    /// stored under that key. Read as an expression, a stored RowVersion of 7 becomes 8 on each
    /// update written through this map.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }
    /// <summary>
    /// Runs the base setup first, then sets each caption to its column's name. Reading every
    /// property here fills all cached column fields in one pass; if GetColumn gives null for any
    /// name, setting that Caption throws NullReferenceException, and the captions after it stay
    /// unset.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      ShipmentIDColumn.Caption = "ShipmentID";
      ShipmentTypeIDColumn.Caption = "ShipmentTypeID";
      ShipmentCategoryIDColumn.Caption = "ShipmentCategoryID";
      ShipmentStateIDColumn.Caption = "ShipmentStateID";
      ConsolidationIDColumn.Caption = "ConsolidationID";
      OriginUnLocationIDColumn.Caption = "OriginUnLocationID";
      DestinationUnLocationIDColumn.Caption = "DestinationUnLocationID";
      ConsignorAccountIDColumn.Caption = "ConsignorAccountID";
      ConsigneeAccountIDColumn.Caption = "ConsigneeAccountID";
      AirCarrierIDColumn.Caption = "AirCarrierID";
      OceanCarrierIDColumn.Caption = "OceanCarrierID";
      DeliveryDestinationUnLocationIDColumn.Caption = "DeliveryDestinationUnLocationID";
      DeliveryTransportCountryIDColumn.Caption = "DeliveryTransportCountryID";
      DeliveryTransportModeIDColumn.Caption = "DeliveryTransportModeID";
      DeliveryDestinationShedIDColumn.Caption = "DeliveryDestinationShedID";
      ShipmentReferenceColumn.Caption = "ShipmentReference";
      FlightNumberColumn.Caption = "FlightNumber";
      ShipmentDateColumn.Caption = "ShipmentDate";
      PackagesColumn.Caption = "Packages";
      GrossWeightColumn.Caption = "GrossWeight";
      GoodsDescriptionColumn.Caption = "GoodsDescription";
      MasterColumn.Caption = "Master";
      HouseColumn.Caption = "House";
      MasterUcrColumn.Caption = "MasterUcr";
      MasterUcrCloseDateTimeColumn.Caption = "MasterUcrCloseDateTime";
      VoyageColumn.Caption = "Voyage";
      VesselColumn.Caption = "Vessel";
      ShipmentStateDateTimeColumn.Caption = "ShipmentStateDateTime";
      DeliveryTransportIdentityColumn.Caption = "DeliveryTransportIdentity";
      DeliveryDestinationDateColumn.Caption = "DeliveryDestinationDate";
      IsPendingDisassociationColumn.Caption = "IsPendingDisassociation";
      HasCloseMucrBeenSentColumn.Caption = "HasCloseMucrBeenSent";
      CanCloseMucrBeSentColumn.Caption = "CanCloseMucrBeSent";
      FhlStatusColumn.Caption = "FhlStatus";
      FhlStatusDateTimeColumn.Caption = "FhlStatusDateTime";
      FwbStatusColumn.Caption = "FwbStatus";
      IsDeletedColumn.Caption = "IsDeleted";
      CreatedByColumn.Caption = "CreatedBy";
      CreatedOnColumn.Caption = "CreatedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      ModifiedOnColumn.Caption = "ModifiedOn";
      RowVersionColumn.Caption = "RowVersion";
      FhlStatusExplanationColumn.Caption = "FhlStatusExplanation";
      FwbStatusExplanationColumn.Caption = "FwbStatusExplanation";
      TrailerNumberColumn.Caption = "TrailerNumber";
      // Last caption; this list covers the same columns, in the same order, as the mapping pairs
      // in CreateTableMappingInfo.
      LatestMessageLogIDColumn.Caption = "LatestMessageLogID";
    }
  }
  
}
