/*
 * Describes previous-document records for the persistence layer, mapped to the "PreviousDocument"
 * table under the "Declaration" owner in the "default" data source. It creates PreviousDocument
 * rows and caches its five DataColumn objects on first access. Each column is mapped to the source
 * column of the same name.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

using FensaFen.Util;
using FensaFen.Rdb;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  [BindingBrowsable(false)]
  public class PreviousDocumentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    public PreviousDocumentDataTable() {
    }

    protected PreviousDocumentDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
    }

    /// <summary>
    /// Every row this table creates is a PreviousDocument, which must agree with GetRowType.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new PreviousDocument(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(PreviousDocument);
    }

    public override string DataSourceKeyName {
      get { return @"default"; }
    }

    /// <summary>
    /// Null until first read, then it holds the column found by name. The other column fields below
    /// follow the same pattern.
    /// </summary>
    private DataColumn mPreviousDocumentIDColumn;
    public DataColumn PreviousDocumentIDColumn {
      get {
        if (mPreviousDocumentIDColumn != null) {
          return mPreviousDocumentIDColumn;
        }
        mPreviousDocumentIDColumn = base.GetColumn("PreviousDocumentID", true);
        return mPreviousDocumentIDColumn;
      }
    }

    private DataColumn mItemIDColumn;
    public DataColumn ItemIDColumn {
      get {
        if (mItemIDColumn != null) {
          return mItemIDColumn;
        }
        mItemIDColumn = base.GetColumn("ItemID", true);
        return mItemIDColumn;
      }
    }

    private DataColumn mClassIDColumn;
    public DataColumn ClassIDColumn {
      get {
        if (mClassIDColumn != null) {
          return mClassIDColumn;
        }
        mClassIDColumn = base.GetColumn("ClassID", true);
        return mClassIDColumn;
      }
    }

    private DataColumn mReferenceColumn;
    public DataColumn ReferenceColumn {
      get {
        if (mReferenceColumn != null) {
          return mReferenceColumn;
        }
        mReferenceColumn = base.GetColumn("Reference", true);
        return mReferenceColumn;
      }
    }

    private DataColumn mTypeIDColumn;
    public DataColumn TypeIDColumn {
      get {
        if (mTypeIDColumn != null) {
          return mTypeIDColumn;
        }
        mTypeIDColumn = base.GetColumn("TypeID", true);
        return mTypeIDColumn;
      }
    }

    /// <summary>
    /// Builds the mapping to the PreviousDocument source table. The column mappings are cleared and
    /// then refilled with five same-name pairs.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var mi = new RdbTableMappingInfo(this) { SourceOwnerName = @"Declaration", SourceTableName = "PreviousDocument" };
      // An empty name sets no concurrency column for this table, unlike the package table's
      // RowVersion.
      mi.ConcurrencyColumnName = "";
      mi.SourceColumnNames = "*";
      var colMappings = mi.TableMapping.ColumnMappings;
      colMappings.Clear();
      colMappings.Add(@"PreviousDocumentID", @"PreviousDocumentID");
      colMappings.Add(@"ItemID", @"ItemID");
      colMappings.Add(@"ClassID", @"ClassID");
      colMappings.Add(@"Reference", @"Reference");
      colMappings.Add(@"TypeID", @"TypeID");


      return mi;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();

    }

    /// <summary>
    /// The captions repeat the column names, and reading each column property here also fills its
    /// cache.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      PreviousDocumentIDColumn.Caption = "PreviousDocumentID";
      ItemIDColumn.Caption = "ItemID";
      ClassIDColumn.Caption = "ClassID";
      ReferenceColumn.Caption = "Reference";
      TypeIDColumn.Caption = "TypeID";

    }

  }

}
