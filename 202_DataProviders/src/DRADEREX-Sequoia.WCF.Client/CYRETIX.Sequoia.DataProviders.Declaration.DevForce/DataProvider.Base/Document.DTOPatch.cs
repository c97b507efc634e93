/*
 * Defines the typed DataTable for Document rows and maps it onto the Declaration.Document source.
 * It tells the persistence layer which row class to build and looks up each DataColumn by name on
 * first use, then caches it. CreateTableMappingInfo maps every column to a source column of the
 * same name and names RowVersion as the concurrency column. UpdateTableMappingInfo then adds an
 * update expression that increments RowVersion. InitColumnProperties uses the cached column
 * accessors to give each column a caption equal to its name.
 */
using System;
using System.Runtime.Serialization;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  [FensaFen.Util.BindingBrowsable(false)]
  [Serializable()]
  public class DocumentDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {

    /// <summary>
    /// Cached column lookups, each null until its accessor first runs; if GetColumn returns null,
    /// the next access looks the column up again.
    /// </summary>
    private DataColumn mDocumentIDColumn;
    private DataColumn mStatusIDColumn;
    private DataColumn mCodeIDColumn;
    private DataColumn mPartColumn;
    private DataColumn mQuantityColumn;
    private DataColumn mReferenceColumn;
    private DataColumn mReasonColumn;
    private DataColumn mRowVersionColumn;

    public DocumentDataTable() { }

    protected DocumentDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// Rows made through the builder are Document instances, which must match the type GetRowType
    /// reports.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new Document(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(Document);
    }

    public override string DataSourceKeyName => "default";

    /// <summary>
    /// On first use the ?? finds the column by name and stores it, so later reads skip the lookup.
    /// </summary>
    public DataColumn DocumentIDColumn => mDocumentIDColumn ?? (mDocumentIDColumn = GetColumn("DocumentID", true));

    public DataColumn StatusIDColumn => mStatusIDColumn ?? (mStatusIDColumn = GetColumn("StatusID", true));

    public DataColumn CodeIDColumn => mCodeIDColumn ?? (mCodeIDColumn = GetColumn("CodeID", true));

    public DataColumn PartColumn => mPartColumn ?? (mPartColumn = GetColumn("Part", true));

    public DataColumn QuantityColumn => mQuantityColumn ?? (mQuantityColumn = GetColumn("Quantity", true));

    public DataColumn ReferenceColumn => mReferenceColumn ?? (mReferenceColumn = GetColumn("Reference", true));

    public DataColumn ReasonColumn => mReasonColumn ?? (mReasonColumn = GetColumn("Reason", true));

    public DataColumn RowVersionColumn => mRowVersionColumn ?? (mRowVersionColumn = GetColumn("RowVersion", true));

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this) {
        SourceOwnerName = "Declaration", SourceTableName = "Document"
      };
      // RowVersion is the concurrency column, and UpdateTableMappingInfo also gives it an
      // increment expression on update.
      info.ConcurrencyColumnName = "RowVersion"; 
      info.SourceColumnNames =  "*";
      DataColumnMappingCollection cMappings = info.TableMapping.ColumnMappings;
      // Clearing first leaves only the eight explicit mappings below, each to the source column of
      // the same name.
      cMappings.Clear();
      cMappings.Add("DocumentID","DocumentID");
      cMappings.Add("StatusID","StatusID");
      cMappings.Add("CodeID","CodeID");
      cMappings.Add("Part","Part");
      cMappings.Add("Quantity","Quantity");
      cMappings.Add("Reference","Reference");
      cMappings.Add("Reason","Reason");
      cMappings.Add("RowVersion","RowVersion");
      return info;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      // Assigned after the base call, so this entry replaces any RowVersion entry the base already
      // put in the map.
      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
    }

    public override void InitColumnProperties() {
      base.InitColumnProperties();
      // Reading each accessor here also fills its cached field; the captions simply repeat the
      // column names.
      DocumentIDColumn.Caption = "DocumentID";
      StatusIDColumn.Caption = "StatusID";
      CodeIDColumn.Caption = "CodeID";
      PartColumn.Caption = "Part";
      QuantityColumn.Caption = "Quantity";
      ReferenceColumn.Caption = "Reference";
      ReasonColumn.Caption = "Reason";
      RowVersionColumn.Caption = "RowVersion";
    }
  }
}
