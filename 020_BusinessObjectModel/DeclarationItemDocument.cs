/*
 * Provides the concrete, sealed row type for links between a declaration item and a document,
 * together with the DataTable that builds those rows and maps them to the Declaration.ItemDocument
 * source table. The table creates DeclarationItemDocument instances from a DataRowBuilder and
 * reports the same type from GetRowType. It looks up each of its four DataColumn objects by name
 * on first use and caches it in a field. It also builds the mapping info that pairs each dataset
 * column with a source column of the same name, and it sets a caption on each column.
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
  public sealed class DeclarationItemDocument : DeclarationItemDocumentDataRow {


    #region Construct.

    /// <summary>
    /// DO NOT USE: This constructor is only present to support Add New functionality for the UI.
    /// Defaulting this constructor to private allows it to still be present but prevents 
    /// other objects in the application from inadvertently using it.
    /// </summary>
    private DeclarationItemDocument()
      : this(null) {
    }

    public DeclarationItemDocument(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) {
    }

    #endregion Construct.

  }

  #region DeclarationItemDocument DataTable 

  [Serializable]
  [BindingBrowsable(false)]
  public class DeclarationItemDocumentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    private DataColumn mItemDocumentIDColumn;
    private DataColumn mItemIDColumn;
    private DataColumn mDocumentIDColumn;
    private DataColumn mIsDeletedColumn;

    public DeclarationItemDocumentDataTable() {
    }


    protected DeclarationItemDocumentDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
    }

    /// <summary>
    /// The table's row factory must return the same type that GetRowType reports, since both name
    /// DeclarationItemDocument.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new DeclarationItemDocument(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(DeclarationItemDocument);
    }

    public override string DataSourceKeyName {
      get {
        // The data source is chosen by the fixed key "default".
        return "default";
      }
    }

    #region Column Accessors
    public DataColumn ItemDocumentIDColumn {
      get {
        // The first access looks the column up by name and stores it; later calls return the
        // stored field, so each lookup runs at most once per table instance.
        if (mItemDocumentIDColumn != null) return mItemDocumentIDColumn;
        mItemDocumentIDColumn = this.GetColumn("ItemDocumentID", true);
        return mItemDocumentIDColumn;
      }
    }

    public DataColumn ItemIDColumn {
      get {
        if (mItemIDColumn != null) return mItemIDColumn;
        mItemIDColumn = this.GetColumn("ItemID", true);
        return mItemIDColumn;
      }
    }

    public DataColumn DocumentIDColumn {
      get {
        if (mDocumentIDColumn != null) return mDocumentIDColumn;
        mDocumentIDColumn = this.GetColumn("DocumentID", true);
        return mDocumentIDColumn;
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
      info.SourceTableName = "ItemDocument";
      // An empty string is set as the concurrency column name, and the "*" below selects all
      // source columns.
      info.ConcurrencyColumnName = "";
      info.SourceColumnNames = "*";

      #region Column Mappings
      DataColumnMappingCollection columns = info.TableMapping.ColumnMappings;
      // The mappings are cleared first, so the result holds only the four pairs added here. Each
      // pair uses the same name on both sides.
      columns.Clear();
      columns.Add("ItemDocumentID", "ItemDocumentID");
      columns.Add("ItemID", "ItemID");
      columns.Add("DocumentID", "DocumentID");
      columns.Add("IsDeleted", "IsDeleted");
      #endregion Column Mappings

      return info;
    }

    protected override void UpdateTableMappingInfo() {
      // Adds nothing to the base behaviour; it only calls the base method.
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      // The base method runs first, then each column receives a caption equal to its name. Each
      // column access here also fills the cached field.
      base.InitColumnProperties();

      // PK Declaration.ItemDocument.ItemDocumentID;
      ItemDocumentIDColumn.Caption = "ItemDocumentID";

      ItemIDColumn.Caption = "ItemID";
      DocumentIDColumn.Caption = "DocumentID";
      IsDeletedColumn.Caption = "IsDeleted";
    }
  }
  #endregion DeclarationItemDocument DataTable 
}
