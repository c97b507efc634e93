/*
 * Provides the sealed row type for links between a declaration item and a FEC failure, together
 * with the DataTable that creates those rows and maps them to the Declaration.ItemFecFailure
 * source table. The table builds DeclarationItemFecFailure instances from a DataRowBuilder and
 * names the same type in GetRowType. It resolves its four columns by name on first access and
 * caches them in fields. CreateTableMappingInfo pairs each column with a source column of the same
 * name, and InitColumnProperties gives each column a caption equal to its name.
 */
using System;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Util;
using System.Data.Common;
using FensaFen.Persistence.Rdb;
using System.Data;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  public sealed class DeclarationItemFecFailure : DeclarationItemFecFailureDataRow {


    #region Construct.

    /// <summary>
    /// DO NOT USE: This constructor is only present to support Add New functionality for the UI.
    /// Defaulting this constructor to private allows it to still be present but prevents 
    /// other objects in the application from inadvertently using it.
    /// </summary>
    private DeclarationItemFecFailure()
      : this(null) {
    }

    public DeclarationItemFecFailure(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    #endregion Construct.

  }

  #region DeclarationItemFecFailure DataTable 

  [Serializable]
  [BindingBrowsable(false)]
  public class DeclarationItemFecFailureDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    private DataColumn mItemFecFailureIDColumn;
    private DataColumn mItemIDColumn;
    private DataColumn mFecFailureIDColumn;
    private DataColumn mIsDeletedColumn;

    public DeclarationItemFecFailureDataTable() {
    }


    protected DeclarationItemFecFailureDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
    }

    /// <summary>
    /// The factory and GetRowType must agree, since both name DeclarationItemFecFailure.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new DeclarationItemFecFailure(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(DeclarationItemFecFailure);
    }

    public override string DataSourceKeyName {
      get {
        // Rows of this table use the data source registered under the key "default".
        return "default";
      }
    }

    #region Column Accessors
    public DataColumn ItemFecFailureIDColumn {
      get {
        // The first call resolves the column by name and stores it in a field; every later call
        // returns that field, so the lookup happens at most once per table instance.
        if (mItemFecFailureIDColumn != null) return mItemFecFailureIDColumn;
        mItemFecFailureIDColumn = this.GetColumn("ItemFecFailureID", true);
        return mItemFecFailureIDColumn;
      }
    }

    public DataColumn ItemIDColumn {
      get {
        if (mItemIDColumn != null) return mItemIDColumn;
        mItemIDColumn = this.GetColumn("ItemID", true);
        return mItemIDColumn;
      }
    }

    public DataColumn FecFailureIDColumn {
      get {
        if (mFecFailureIDColumn != null) return mFecFailureIDColumn;
        mFecFailureIDColumn = this.GetColumn("FecFailureID", true);
        return mFecFailureIDColumn;
      }
    }

    public DataColumn IsDeletedColumn {
      get {
        if (mIsDeletedColumn != null) return mIsDeletedColumn;
        mIsDeletedColumn = this.GetColumn("IsDeleted", true);
        return mIsDeletedColumn;
      }
    }

    #endregion Column Accessors

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "ItemFecFailure";
      // The concurrency column name is empty, and "*" selects every source column.
      info.ConcurrencyColumnName = "";
      info.SourceColumnNames = "*";

      #region Column Mappings
      DataColumnMappingCollection columns = info.TableMapping.ColumnMappings;
      // Clearing first leaves exactly the four identity pairs added below, whatever the mapping
      // held before.
      columns.Clear();
      columns.Add("ItemFecFailureID", "ItemFecFailureID");
      columns.Add("ItemID", "ItemID");
      columns.Add("FecFailureID", "FecFailureID");
      columns.Add("IsDeleted", "IsDeleted");
      #endregion Column Mappings

      return info;
    }

    protected override void UpdateTableMappingInfo() {
      // Defers entirely to the base implementation.
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      // The base setup runs before the captions are set, and touching each accessor here also
      // fills its cached field.
      base.InitColumnProperties();

      // PK Declaration.ItemFecFailure.ItemFecFailureID;
      ItemFecFailureIDColumn.Caption = "ItemFecFailureID";

      ItemIDColumn.Caption = "ItemID";
      FecFailureIDColumn.Caption = "FecFailureID";
      IsDeletedColumn.Caption = "IsDeleted";
    }
  }
  #endregion DeclarationItemFecFailure DataTable 
}
