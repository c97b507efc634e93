/*
 * Describes the StockHeader table schema for the persistence layer and produces typed StockHeader
 * rows. Each of the 17 column accessors finds its DataColumn by name on first use and keeps it in
 * a private field, so later calls skip the lookup. CreateTableMappingInfo ties the table to the
 * StockHeader source table under the CustomsWarehouse owner, maps every column to a source column
 * of the same name, and names RowVersion as the concurrency column. InitColumnProperties calls the
 * accessors to set each caption to the column's own name. These steps depend on the column names
 * matching across the fields, accessors, mappings and captions.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Runtime.Serialization;
  using System.Data;
  using System.Data.Common;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Provides a description of the schema for the StockHeader related entities. Also provides
  /// static methods for creating new entities and accessing column metadata.
  /// </summary>

  [Serializable()]
  [BindingBrowsable(false)]
  public class StockHeaderDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
  // private members

    private DataColumn mStockHeaderIDColumn;
    /// <summary>
    /// Each field caches the result of one accessor's GetColumn lookup; while it is null the
    /// accessor looks the column up again, so these fields are filled lazily rather than in the
    /// constructors.
    /// </summary>
    private DataColumn mDepositorIDColumn;
    private DataColumn mOwnerIDColumn;
    private DataColumn mWarehouseAuthorisationIDColumn;
    private DataColumn mWarehouseSiteIDColumn;
    private DataColumn mIntoWarehouseDateTimeColumn;
    private DataColumn mStockNumberColumn;
    private DataColumn mDutyPaidColumn;
    private DataColumn mPurchaseOrderColumn;
    private DataColumn mInvoiceNumberColumn;
    private DataColumn mCustomerReferenceColumn;
    private DataColumn mStockDetailsCompleteColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mRowVersionColumn;

    /// <include file='DocComments.xml' path='Comments/Constructors/Constructor1/*'/>
    public StockHeaderDataTable()  {
    }

    // Serialization Constructor 
    /// <include file='DocComments.xml' path='Comments/Constructors/Constructor3/*'/>
    protected StockHeaderDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    /// <include file='DocComments.xml' path='Comments/NewRowFromBuilder/*'/> 
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)  {
      // The table builds every row as a StockHeader, so rows read from it can be cast to
      // StockHeader; GetRowType below must report this same type.
      return new StockHeader(pRowBuilder);
    }

    /// <include file='DocComments.xml' path='Comments/GetRowType/*'/> 
    protected override Type GetRowType()  {
      return typeof(StockHeader);
    }

    /// <include file='DocComments.xml' path='Comments/DataSourceKeyName/*'/> 
    public override string DataSourceKeyName {
        // Returns the fixed key "default" for every instance; nothing in this class changes it.
        get { return "default"; }
    }
    #region Column Accessors

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/StockHeaderIDColumn/*'/> 
    public DataColumn StockHeaderIDColumn {
      // Example: on the first call mStockHeaderIDColumn is null, so GetColumn("StockHeaderID",
      // true) runs and its result is stored; a second call returns the stored column without a
      // lookup. If GetColumn returns null, the field stays null and every call repeats the lookup.
      get {
        if (mStockHeaderIDColumn != null) return mStockHeaderIDColumn;
        mStockHeaderIDColumn = GetColumn("StockHeaderID", true);
        return mStockHeaderIDColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/DepositorIDColumn/*'/> 
    public DataColumn DepositorIDColumn {
      // Same caching pattern as StockHeaderIDColumn; the name string passed here must match the
      // name used in CreateTableMappingInfo.
      get {
        if (mDepositorIDColumn != null) return mDepositorIDColumn;
        mDepositorIDColumn = GetColumn("DepositorID", true);
        return mDepositorIDColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/OwnerIDColumn/*'/> 
    public DataColumn OwnerIDColumn {
      get {
        if (mOwnerIDColumn != null) return mOwnerIDColumn;
        mOwnerIDColumn = GetColumn("OwnerID", true);
        return mOwnerIDColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/WarehouseAuthorisationIDColumn/*'/> 
    public DataColumn WarehouseAuthorisationIDColumn {
      get {
        if (mWarehouseAuthorisationIDColumn != null) return mWarehouseAuthorisationIDColumn;
        mWarehouseAuthorisationIDColumn = GetColumn("WarehouseAuthorisationID", true);
        return mWarehouseAuthorisationIDColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/WarehouseSiteIDColumn/*'/> 
    public DataColumn WarehouseSiteIDColumn {
      get {
        if (mWarehouseSiteIDColumn != null) return mWarehouseSiteIDColumn;
        mWarehouseSiteIDColumn = GetColumn("WarehouseSiteID", true);
        return mWarehouseSiteIDColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/IntoWarehouseDateTimeColumn/*'/> 
    public DataColumn IntoWarehouseDateTimeColumn {
      get {
        if (mIntoWarehouseDateTimeColumn != null) return mIntoWarehouseDateTimeColumn;
        mIntoWarehouseDateTimeColumn = GetColumn("IntoWarehouseDateTime", true);
        return mIntoWarehouseDateTimeColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/StockNumberColumn/*'/> 
    public DataColumn StockNumberColumn {
      get {
        if (mStockNumberColumn != null) return mStockNumberColumn;
        mStockNumberColumn = GetColumn("StockNumber", true);
        return mStockNumberColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/DutyPaidColumn/*'/> 
    public DataColumn DutyPaidColumn {
      get {
        if (mDutyPaidColumn != null) return mDutyPaidColumn;
        mDutyPaidColumn = GetColumn("DutyPaid", true);
        return mDutyPaidColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/PurchaseOrderColumn/*'/> 
    public DataColumn PurchaseOrderColumn {
      get {
        if (mPurchaseOrderColumn != null) return mPurchaseOrderColumn;
        mPurchaseOrderColumn = GetColumn("PurchaseOrder", true);
        return mPurchaseOrderColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/InvoiceNumberColumn/*'/> 
    public DataColumn InvoiceNumberColumn {
      get {
        if (mInvoiceNumberColumn != null) return mInvoiceNumberColumn;
        mInvoiceNumberColumn = GetColumn("InvoiceNumber", true);
        return mInvoiceNumberColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/CustomerReferenceColumn/*'/> 
    public DataColumn CustomerReferenceColumn {
      get {
        if (mCustomerReferenceColumn != null) return mCustomerReferenceColumn;
        mCustomerReferenceColumn = GetColumn("CustomerReference", true);
        return mCustomerReferenceColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/StockDetailsCompleteColumn/*'/> 
    public DataColumn StockDetailsCompleteColumn {
      get {
        if (mStockDetailsCompleteColumn != null) return mStockDetailsCompleteColumn;
        mStockDetailsCompleteColumn = GetColumn("StockDetailsComplete", true);
        return mStockDetailsCompleteColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/CreatedByColumn/*'/> 
    public DataColumn CreatedByColumn {
      get {
        if (mCreatedByColumn != null) return mCreatedByColumn;
        mCreatedByColumn = GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/CreatedOnColumn/*'/> 
    public DataColumn CreatedOnColumn {
      get {
        if (mCreatedOnColumn != null) return mCreatedOnColumn;
        mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/ModifiedByColumn/*'/> 
    public DataColumn ModifiedByColumn {
      get {
        if (mModifiedByColumn != null) return mModifiedByColumn;
        mModifiedByColumn = GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/ModifiedOnColumn/*'/> 
    public DataColumn ModifiedOnColumn {
      get {
        if (mModifiedOnColumn != null) return mModifiedOnColumn;
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }

    /// <include file='DocComments.xml' path='Comments/ColumnAccessors/RowVersionColumn/*'/> 
    public DataColumn RowVersionColumn {
      // RowVersion is also the column named as ConcurrencyColumnName in CreateTableMappingInfo, so
      // renaming it means changing both places.
      get {
        if (mRowVersionColumn != null) return mRowVersionColumn;
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }
    #endregion
  
    #region RDB-related region 
    
    /// <include file='DocComments.xml' path='Comments/Table/CreateTableMappingInfo/*'/> 
    protected override TableMappingInfo CreateTableMappingInfo() {
      // The object initializer sets the source owner and table name before the concurrency column
      // and column mappings are filled in below.
      RdbTableMappingInfo info = new RdbTableMappingInfo(this) {
        SourceOwnerName="CustomsWarehouse", 
        SourceTableName= "StockHeader"
      };
      // This name must match one of the mapped columns; here it matches the RowVersion mapping
      // added last.
      info.ConcurrencyColumnName="RowVersion";
      // The column list is set to "*" while the mappings below still list each column one by one.
      info.SourceColumnNames="*";
      DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
      // Clearing first removes any mappings already present in the collection, so afterwards it
      // holds exactly the 17 pairs added below and no duplicates.
      mappings.Clear();
      // Each pair maps a table column to a source column with the same name, e.g. "StockNumber" to
      // "StockNumber"; a new column needs a field, an accessor, a mapping here and a caption in
      // InitColumnProperties.
      mappings.Add("StockHeaderID", "StockHeaderID");
      mappings.Add("DepositorID", "DepositorID");
      mappings.Add("OwnerID", "OwnerID");
      mappings.Add("WarehouseAuthorisationID", "WarehouseAuthorisationID");
      mappings.Add("WarehouseSiteID", "WarehouseSiteID");
      mappings.Add("IntoWarehouseDateTime", "IntoWarehouseDateTime");
      mappings.Add("StockNumber", "StockNumber");
      mappings.Add("DutyPaid", "DutyPaid");
      mappings.Add("PurchaseOrder", "PurchaseOrder");
      mappings.Add("InvoiceNumber", "InvoiceNumber");
      mappings.Add("CustomerReference", "CustomerReference");
      mappings.Add("StockDetailsComplete", "StockDetailsComplete");
      mappings.Add("CreatedBy", "CreatedBy");
      mappings.Add("CreatedOn", "CreatedOn");
      mappings.Add("ModifiedBy", "ModifiedBy");
      mappings.Add("ModifiedOn", "ModifiedOn");
      mappings.Add("RowVersion", "RowVersion");
      return info;
    }

    /// <include file='DocComments.xml' path='Comments/Table/UpdateTableMappingInfo/*'/> 
    protected override void UpdateTableMappingInfo()  {
      // Only defers to the base behaviour; no mapping is changed here.
      base.UpdateTableMappingInfo();
      // May override default mappings in here
    }
    #endregion
    
    #region InitColumnProperties
    /// <summary>
    ///  Initializes the captions and expression columns.
    /// </summary>
    public override void InitColumnProperties() {
      // The base initialization runs before the captions are set. Each accessor call below also
      // performs and caches its column lookup, so this method needs every named column to exist in
      // the table.
      base.InitColumnProperties();
      
      // Every caption equals its column name exactly, e.g. IntoWarehouseDateTimeColumn gets the
      // caption "IntoWarehouseDateTime", with no spaces or other display text added.
      StockHeaderIDColumn.Caption = @"StockHeaderID";
      DepositorIDColumn.Caption = @"DepositorID";
      OwnerIDColumn.Caption = @"OwnerID";
      WarehouseAuthorisationIDColumn.Caption = @"WarehouseAuthorisationID";
      WarehouseSiteIDColumn.Caption = @"WarehouseSiteID";
      IntoWarehouseDateTimeColumn.Caption = @"IntoWarehouseDateTime";
      StockNumberColumn.Caption = @"StockNumber";
      DutyPaidColumn.Caption = @"DutyPaid";
      PurchaseOrderColumn.Caption = @"PurchaseOrder";
      InvoiceNumberColumn.Caption = @"InvoiceNumber";
      CustomerReferenceColumn.Caption = @"CustomerReference";
      StockDetailsCompleteColumn.Caption = @"StockDetailsComplete";
      CreatedByColumn.Caption = @"CreatedBy";
      CreatedOnColumn.Caption = @"CreatedOn";
      ModifiedByColumn.Caption = @"ModifiedBy";
      ModifiedOnColumn.Caption = @"ModifiedOn";
      RowVersionColumn.Caption = @"RowVersion";
    }


    #endregion
  
  }


}
