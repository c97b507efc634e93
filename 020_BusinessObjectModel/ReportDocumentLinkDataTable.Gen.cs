/*
 * Typed table for document link rows that makes each new row a ReportDocumentLink. It maps the
 * table to dbo.DocumentLink under the SequoiaDocuments data source key and resolves its four
 * columns lazily by name. Each column property calls GetColumn only on first access and reuses the
 * cached object afterwards. InitColumnProperties reads all four properties, so every cache is
 * filled once it has run.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using System.Runtime.Serialization;
// ReSharper disable InconsistentNaming
namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable()]
  [BindingBrowsable(false)]
  public class ReportDocumentLinkDataTable : CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Cache fields, null until the matching property first resolves the column.
    /// </summary>
    private System.Data.DataColumn mDocumentLinkIDColumn;
    private System.Data.DataColumn mLinkUriColumn;
    private System.Data.DataColumn mKeyColumn;
    private System.Data.DataColumn mDocumentIDColumn;

    public ReportDocumentLinkDataTable() { }

    /// <summary>
    /// Deserialization constructor; it only forwards to the base and leaves the column caches null,
    /// to be resolved again on first access.
    /// </summary>
    protected ReportDocumentLinkDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {}

    /// <summary>
    /// Rows built by this table through System.Data are ReportDocumentLink instances rather than
    /// plain DataRows.
    /// </summary>
    protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
      return new ReportDocumentLink(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(ReportDocumentLink);
    }

    public override string DataSourceKeyName { get { return "SequoiaDocuments"; } }
    /// <summary>
	/// Returns the column object for the DocumentLinkID column
	/// </summary>
	/// <returns></returns>
    public System.Data.DataColumn DocumentLinkIDColumn {
     get {
	   // A null field means not yet resolved; GetColumn is then called with true and its result
	   // stored, so the lookup repeats only while the field is still null. The other three column
	   // properties work the same way.
	   if (mDocumentLinkIDColumn != null) return mDocumentLinkIDColumn;
        mDocumentLinkIDColumn = GetColumn("DocumentLinkID", true);
              return mDocumentLinkIDColumn;
	  }
    }
    /// <summary>
	/// Returns the column object for the LinkUri column
	/// </summary>
	/// <returns></returns>
    public System.Data.DataColumn LinkUriColumn {
     get {
	   if (mLinkUriColumn != null) return mLinkUriColumn;
        mLinkUriColumn = GetColumn("LinkUri", true);
              return mLinkUriColumn;
	  }
    }
    /// <summary>
	/// Returns the column object for the Key column
	/// </summary>
	/// <returns></returns>
    public System.Data.DataColumn KeyColumn {
     get {
	   if (mKeyColumn != null) return mKeyColumn;
        mKeyColumn = GetColumn("Key", true);
              return mKeyColumn;
	  }
    }
    /// <summary>
	/// Returns the column object for the DocumentID column
	/// </summary>
	/// <returns></returns>
    public System.Data.DataColumn DocumentIDColumn {
     get {
	   if (mDocumentIDColumn != null) return mDocumentIDColumn;
        mDocumentIDColumn = GetColumn("DocumentID", true);
              return mDocumentIDColumn;
	  }
    }


    /// <summary>
    /// Clear removes any existing mappings, so exactly these four columns map, each to a source
    /// column of the same name, with every source column selected.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "dbo";
      info.SourceTableName = "DocumentLink";
      info.ConcurrencyColumnName = "";
      info.SourceColumnNames = "*";
      var colMappings = info.TableMapping.ColumnMappings;
      colMappings.Clear();
      colMappings.Add("DocumentLinkID", "DocumentLinkID");
      colMappings.Add("LinkUri", "LinkUri");
      colMappings.Add("Key", "Key");
      colMappings.Add("DocumentID", "DocumentID");
      return info;
    }

    protected override void UpdateTableMappingInfo(){
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties()
    {
      base.InitColumnProperties();

      // Reading the column properties here triggers their lazy lookups, so after this method every
      // cache field holds its column.
      DocumentLinkIDColumn.Caption = "DocumentLinkID";
      LinkUriColumn.Caption = "LinkUri";
      KeyColumn.Caption = "Key";
      DocumentIDColumn.Caption = "DocumentID";
    }

  }
}
