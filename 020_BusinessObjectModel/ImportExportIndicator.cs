/*
 * Defines a typed data table and its row class for import/export indicator records, mapped to the
 * ImportExportIndicator source table owned by Declaration. The table creates ImportExportIndicator
 * rows from a row builder. It looks up each of its four columns by name on first access and then
 * caches it. Its table mapping links each column to the source column of the same name.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  
  [Serializable()]
  [FensaFen.Util.BindingBrowsable(false)]
public class ImportExportIndicatorDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable {
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1805:DoNotInitializeUnnecessarily")]
    private System.Data.DataColumn mImportExportIndicatorIDColumn;
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1805:DoNotInitializeUnnecessarily")]
    private System.Data.DataColumn mCodeColumn;
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1805:DoNotInitializeUnnecessarily")]
    private System.Data.DataColumn mModifiedOnColumn;
    
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1805:DoNotInitializeUnnecessarily")]
    private System.Data.DataColumn mIsUserUpdatedColumn;
    
    public ImportExportIndicatorDataTable() {
    }
    
    protected ImportExportIndicatorDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
            base(pInfo, pContext) {
    }
    
    /// <summary>
    /// The DataTable machinery calls this when it needs a new row, so every row in this table is an
    /// ImportExportIndicator.
    /// </summary>
    protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
      return new ImportExportIndicator(pRowBuilder);
    }
    
    protected override System.Type GetRowType() {
      return typeof(ImportExportIndicator);
    }
    
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }
    
    public System.Data.DataColumn ImportExportIndicatorIDColumn {
      get {
        // The column is cached after the first successful lookup. If GetColumn returns null, the
        // field stays null and the lookup runs again on the next access.
        if ((mImportExportIndicatorIDColumn != null)) {
          return mImportExportIndicatorIDColumn;
        }
        mImportExportIndicatorIDColumn = this.GetColumn("ImportExportIndicatorID", true);
        return mImportExportIndicatorIDColumn;
      }
    }
    
    public System.Data.DataColumn CodeColumn {
      get {
        if ((mCodeColumn != null)) {
          return mCodeColumn;
        }
        mCodeColumn = this.GetColumn("Code", true);
        return mCodeColumn;
      }
    }
    
    public System.Data.DataColumn ModifiedOnColumn {
      get {
        if ((mModifiedOnColumn != null)) {
          return mModifiedOnColumn;
        }
        mModifiedOnColumn = this.GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }
    
    public System.Data.DataColumn IsUserUpdatedColumn {
      get {
        if ((mIsUserUpdatedColumn != null)) {
          return mIsUserUpdatedColumn;
        }
        mIsUserUpdatedColumn = this.GetColumn("IsUserUpdated", true);
        return mIsUserUpdatedColumn;
      }
    }

    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo(){
        // The mapping points at the ImportExportIndicator table under the Declaration owner.
        RdbTableMappingInfo m = new RdbTableMappingInfo(this){
            SourceOwnerName = "Declaration", 
            SourceTableName = "ImportExportIndicator"
        };
        // The concurrency column name is set to an empty string.
        m.ConcurrencyColumnName = "";
        m.SourceColumnNames = "*";
        DataColumnMappingCollection cols = m.TableMapping.ColumnMappings;
        // Clearing the mappings first means only the four explicit mappings below apply. Each one
        // uses the same name on the data set side and the source side.
        cols.Clear();
        cols.Add("ImportExportIndicatorID", "ImportExportIndicatorID");
        cols.Add("Code", "Code");
        cols.Add("ModifiedOn", "ModifiedOn");
        cols.Add("IsUserUpdated", "IsUserUpdated");
        return m;
    }
    
    protected override void UpdateTableMappingInfo(){
        // Only defers to the base behaviour; no mapping changes are made here.
        base.UpdateTableMappingInfo();
    }
    
    public override void InitColumnProperties() {
      // The base setup runs first. Each caption below reads its column through the cached property
      // and sets the caption to the column's own name.
      base.InitColumnProperties();
      this.ImportExportIndicatorIDColumn.Caption = "ImportExportIndicatorID";
      this.CodeColumn.Caption = "Code";
      this.ModifiedOnColumn.Caption = "ModifiedOn";
      this.IsUserUpdatedColumn.Caption = "IsUserUpdated";
    }
  }
  
  [Serializable()]
public sealed class ImportExportIndicator : ImportExportIndicatorDataRow {
    
    /// <summary>
    /// The parameterless constructor is private and passes a null row builder to the public
    /// constructor.
    /// </summary>
    private ImportExportIndicator() : 
            this(null) {
    }
    
    public ImportExportIndicator(System.Data.DataRowBuilder pRowBuilder) : 
            base(pRowBuilder) {
    }
  }
}
