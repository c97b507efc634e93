using System;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Data;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Represents a typed rdb table implementation of the <see cref="ErtsInventoryReceiptDataTable"/> for the ErtsInventoryReceipt table.
  /// </summary>
  [Serializable(), BindingBrowsable(false)]
  public class ErtsInventoryReceiptDataTable: CYRETIXBusinessObjectDataTable, IRdbTable {

    /// <summary>
    /// Initializes a new instance of the <see cref="ErtsInventoryReceiptDataTable"/> class.
    /// </summary>
    public ErtsInventoryReceiptDataTable() { }

    /// <summary>
    /// Protected constructor used during deserialization.
    /// </summary>
    /// <param name="pInfo">Contains all of the information needed to recreate an object.</param>
    /// <param name="pContext">values indicating the context in the serialization stream.</param>
    protected ErtsInventoryReceiptDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    #region Virtual Methods

    /// <summary>
    /// Creates a new <see cref="ErtsInventoryReceipt"/> row using the specified FensaFen.Persistence.DataRowBuilder.
    /// </summary>
    /// <param name="pRowBuilder">The FensaFen.Persistence.DataRowBuilder used to construct the row.</param>
    /// <returns>A new instance of <see cref="ErtsInventoryReceipt"/>.</returns>
    protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
      return new ErtsInventoryReceipt(pRowBuilder);
    }

    /// <summary>
    /// Returns the <see cref="System.Type"/> of the <see cref="ErtsInventoryReceipt"/>.
    /// </summary>
    /// <returns>The data row type.</returns>
    protected override System.Type GetRowType() {
      return typeof(ErtsInventoryReceipt);
    }
    #endregion

    /// <summary>
    /// Gets the name of the data source key.
    /// </summary>
    /// <value>The name of the data source key.</value>
    public override string DataSourceKeyName {
      get { return "default"; }
    }

    #region Column Properties

    private DataColumn mErtsInventoryReceiptIDColumn;

    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable"/> <c>ErtsInventoryReceiptID</c> column.
    /// </summary>
    /// <value>The ErtsInventoryReceiptID column.</value>
    public DataColumn ErtsInventoryReceiptIDColumn {
      get {
        if (mErtsInventoryReceiptIDColumn != null) {
          return mErtsInventoryReceiptIDColumn;
        }
        mErtsInventoryReceiptIDColumn = GetColumn("ErtsInventoryReceiptID", true);
        return mErtsInventoryReceiptIDColumn;
      }
    }

    private DataColumn mErtsReceiptIDColumn;

    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable"/> <c>ErtsReceiptID</c> column.
    /// </summary>
    /// <value>The ErtsReceiptID column.</value>
    public DataColumn ErtsReceiptIDColumn {
      get {
        if (mErtsReceiptIDColumn != null) {
          return mErtsReceiptIDColumn;
        }
        mErtsReceiptIDColumn = GetColumn("ErtsReceiptID", true);
        return mErtsReceiptIDColumn;
      }
    }

    private DataColumn mErtsInventoryIDColumn;

    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable"/> <c>ErtsInventoryID</c> column.
    /// </summary>
    /// <value>The ErtsInventoryID column.</value>
    public DataColumn ErtsInventoryIDColumn {
      get {
        if (mErtsInventoryIDColumn != null) {
          return mErtsInventoryIDColumn;
        }
        mErtsInventoryIDColumn = GetColumn("ErtsInventoryID", true);
        return mErtsInventoryIDColumn;
      }
    }

    private DataColumn mErtsWarehouseLocationIDColumn;

    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable"/> <c>ErtsWarehouseLocationID</c> column.
    /// </summary>
    /// <value>The ErtsWarehouseLocationID column.</value>
    public DataColumn ErtsWarehouseLocationIDColumn {
      get {
        if (mErtsWarehouseLocationIDColumn != null) {
          return mErtsWarehouseLocationIDColumn;
        }
        mErtsWarehouseLocationIDColumn = GetColumn("ErtsWarehouseLocationID", true);
        return mErtsWarehouseLocationIDColumn;
      }
    }

    private DataColumn mPiecesReceivedColumn;

    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable"/> <c>PiecesReceived</c> column.
    /// </summary>
    /// <value>The PiecesReceived column.</value>
    public DataColumn PiecesReceivedColumn {
      get {
        if (mPiecesReceivedColumn != null) {
          return mPiecesReceivedColumn;
        }
        mPiecesReceivedColumn = GetColumn("PiecesReceived", true);
        return mPiecesReceivedColumn;
      }
    }

    private DataColumn mWarehouseLocationReferenceColumn;

    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable"/> <c>WarehouseLocationReference</c> column.
    /// </summary>
    /// <value>The WarehouseLocationReference column.</value>
    public DataColumn WarehouseLocationReferenceColumn {
      get {
        if (mWarehouseLocationReferenceColumn != null) {
          return mWarehouseLocationReferenceColumn;
        }
        mWarehouseLocationReferenceColumn = GetColumn("WarehouseLocationReference", true);
        return mWarehouseLocationReferenceColumn;
      }
    }

    private DataColumn mIsDeletedColumn;

    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable"/> <c>IsDeleted</c> column.
    /// </summary>
    /// <value>The IsDeleted column.</value>
    public DataColumn IsDeletedColumn {
      get {
        if (mIsDeletedColumn != null) {
          return mIsDeletedColumn;
        }
        mIsDeletedColumn = GetColumn("IsDeleted", true);
        return mIsDeletedColumn;
      }
    }

    private DataColumn mModifiedOnColumn;

    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable"/> <c>ModifiedOn</c> column.
    /// </summary>
    /// <value>The ModifiedOn column.</value>
    public DataColumn ModifiedOnColumn {
      get {
        if (mModifiedOnColumn != null) {
          return mModifiedOnColumn;
        }
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }

    private DataColumn mModifiedByColumn;

    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable"/> <c>ModifiedBy</c> column.
    /// </summary>
    /// <value>The ModifiedBy column.</value>
    public DataColumn ModifiedByColumn {
      get {
        if (mModifiedByColumn != null) {
          return mModifiedByColumn;
        }
        mModifiedByColumn = GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }

    private DataColumn mRowVersionColumn;

    /// <summary>
    /// Gets the <see cref="ErtsInventoryReceiptDataTable"/> <c>RowVersion</c> column.
    /// </summary>
    /// <value>The RowVersion column.</value>
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) {
          return mRowVersionColumn;
        }
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }
    #endregion

    #region Table Mapping
    /// <summary>
    /// Creates table mapping information between the <see cref="ErtsInventoryReceipt"/> class and the <c>ErtsInventoryReceipt</c>
    /// </summary>
    /// <returns>The information about the mapping.</returns>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var tableMappingInfo = new RdbTableMappingInfo(this) {
        SourceOwnerName = @"Dormelio",
        SourceTableName = @"ErtsInventoryReceipt"
      };
      tableMappingInfo.ConcurrencyColumnName = @"RowVersion";
      tableMappingInfo.SourceColumnNames= "*";
      var columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("ErtsInventoryReceiptID", "ErtsInventoryReceiptID");
      columnMappings.Add("ErtsReceiptID", "ErtsReceiptID");
      columnMappings.Add("ErtsInventoryID", "ErtsInventoryID");
      columnMappings.Add("ErtsWarehouseLocationID", "ErtsWarehouseLocationID");
      columnMappings.Add("PiecesReceived", "PiecesReceived");
      columnMappings.Add("WarehouseLocationReference", "WarehouseLocationReference");
      columnMappings.Add("IsDeleted", "IsDeleted");
      columnMappings.Add("ModifiedOn", "ModifiedOn");
      columnMappings.Add("ModifiedBy", "ModifiedBy");
      columnMappings.Add("RowVersion", "RowVersion");
      return tableMappingInfo;
    }

    /// <summary>
    /// Allows the table mapping to be customized after the default table mapping has been created.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      (TableMappingInfo).ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }
    #endregion

    #region Column Properties Initialization

    /// <summary>
    /// Performs initialization of additional data column properties.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      ErtsInventoryReceiptIDColumn.Caption = "ErtsInventoryReceiptID";
      ErtsReceiptIDColumn.Caption = "ErtsReceiptID";
      ErtsInventoryIDColumn.Caption = "ErtsInventoryID";
      ErtsWarehouseLocationIDColumn.Caption = "ErtsWarehouseLocationID";
      PiecesReceivedColumn.Caption = "PiecesReceived";
      WarehouseLocationReferenceColumn.Caption = "WarehouseLocationReference";
      IsDeletedColumn.Caption = "IsDeleted";
      ModifiedOnColumn.Caption = "ModifiedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      RowVersionColumn.Caption = "RowVersion";
    }
    #endregion
  }
}
