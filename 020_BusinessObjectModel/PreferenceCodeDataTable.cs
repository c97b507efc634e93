/*
 * Defines the typed table for PreferenceCode rows and maps it to the PreferenceCode source table
 * under the Declaration owner, with PreferenceCodeID, Code and Description mapped under unchanged
 * names. Rows built by NewRowFromBuilder are PreferenceCode instances. PreferenceCodeDataRow
 * reaches this table through its TypedTable cast, so its PreferenceCodeIDColumn, CodeColumn and
 * DescriptionColumn properties return the DataColumn objects cached here.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;


#pragma warning disable 1591
  [Serializable]
  [BindingBrowsable(false)]
  public class PreferenceCodeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Each of these three fields starts null and is set by its column property on first read,
    /// after which base.GetColumn is not called again for that column; a null result from GetColumn
    /// leaves the field null, so that lookup repeats on the next read.
    /// </summary>
    private DataColumn mPreferenceCodeIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mDescriptionColumn;

    /// <exclude/>
    public PreferenceCodeDataTable() {
    }
    /// <exclude/>
    protected PreferenceCodeDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { } 
    
    /// <exclude/>
    protected override DataRow NewRowFromBuilder(DataRowBuilder rowBuilder) {
      // GetRowType below names the same PreferenceCode type as the row built here, so a change to
      // the row class needs both updated.
      return new PreferenceCode(rowBuilder);
    }
    /// <exclude/>
    protected override Type GetRowType() {
      return typeof(PreferenceCode);
    }
    /// <exclude/>
    public override string DataSourceKeyName {
      get { return "default"; }
    }
    /// <exclude/>
    public DataColumn PreferenceCodeIDColumn {
      get {
        if(mPreferenceCodeIDColumn != null) return mPreferenceCodeIDColumn;
        mPreferenceCodeIDColumn = base.GetColumn("PreferenceCodeID", true);
        return mPreferenceCodeIDColumn;
      }
    }

    /// <exclude/>
    public DataColumn CodeColumn {
      get {
        if(mCodeColumn != null) return mCodeColumn;
        mCodeColumn = base.GetColumn("Code", true);
        return mCodeColumn;
      }
    }

    /// <exclude/>
    public DataColumn DescriptionColumn {
      get {
        if(mDescriptionColumn != null) return mDescriptionColumn;
        mDescriptionColumn = base.GetColumn("Description", true);
        return mDescriptionColumn;
      }
    }

    /// <exclude/> 
    protected override TableMappingInfo CreateTableMappingInfo() {
      var mappingInfo = new RdbTableMappingInfo(this);
      mappingInfo.SourceOwnerName = "Declaration";
      mappingInfo.SourceTableName = "PreferenceCode";
      mappingInfo.ConcurrencyColumnName = "";
      mappingInfo.SourceColumnNames = "*";
      var columnMappings = mappingInfo.TableMapping.ColumnMappings;
      // Clear empties the collection first, so the three adds below leave exactly these mappings,
      // with each source name equal to its column name.
      columnMappings.Clear();
      columnMappings.Add("PreferenceCodeID", "PreferenceCodeID");
      columnMappings.Add("Code", "Code");
      columnMappings.Add("Description", "Description");
      return mappingInfo;
    }
    /// <exclude/> 
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <exclude/> 
    public override void InitColumnProperties() {
      // The base setup runs before the captions are assigned; reading each column property here
      // also fills its cached field.
      base.InitColumnProperties();
      PreferenceCodeIDColumn.Caption = "PreferenceCodeID";
      CodeColumn.Caption = "Code";
      DescriptionColumn.Caption = "Description";
    }
  }
#pragma warning restore 1591
}
