/*
 * Defines the typed table for PreviousDocumentClass rows and maps it to the PreviousDocumentClass
 * source table under the Declaration owner, using the default data source key and source column
 * names given as *. PreviousDocumentClassID, Code and Description are each looked up once and
 * cached. The same cached lookups serve both InitColumnProperties and any caller of the column
 * properties. The serialization constructor only hands its data to the base table and sets none of
 * the cache fields, so they fill again on first access.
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
  public class PreviousDocumentClassDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Null until its property is first read; the getter then stores the result of base.GetColumn
    /// and returns the stored column on each later call.
    /// </summary>
    private DataColumn mPreviousDocumentClassIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mDescriptionColumn;

    /// <exclude/>
    public PreviousDocumentClassDataTable() {
    }
    /// <exclude/>
    protected PreviousDocumentClassDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { } 
    
    /// <exclude/>
    protected override DataRow NewRowFromBuilder(DataRowBuilder rowBuilder) {
      // Builds the row object for each new record; GetRowType names the same PreviousDocumentClass
      // type, so the two must change together.
      return new PreviousDocumentClass(rowBuilder);
    }
    /// <exclude/>
    protected override Type GetRowType() {
      return typeof(PreviousDocumentClass);
    }
    /// <exclude/>
    public override string DataSourceKeyName {
      get { return "default"; }
    }
    /// <exclude/>
    public DataColumn PreviousDocumentClassIDColumn {
      get {
        if(mPreviousDocumentClassIDColumn != null) return mPreviousDocumentClassIDColumn;
        mPreviousDocumentClassIDColumn = base.GetColumn("PreviousDocumentClassID", true);
        return mPreviousDocumentClassIDColumn;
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
      mappingInfo.SourceTableName = "PreviousDocumentClass";
      mappingInfo.ConcurrencyColumnName = "";
      mappingInfo.SourceColumnNames = "*";
      var columnMappings = mappingInfo.TableMapping.ColumnMappings;
      // Clear empties the collection first, so the adds below leave exactly three mappings, each
      // source column mapped to the table column of the same name.
      columnMappings.Clear();
      columnMappings.Add("PreviousDocumentClassID", "PreviousDocumentClassID");
      columnMappings.Add("Code", "Code");
      columnMappings.Add("Description", "Description");
      return mappingInfo;
    }
    /// <exclude/> 
    protected override void UpdateTableMappingInfo() {
      // Defers entirely to the base class; no table-specific adjustment follows the mapping
      // created above.
      base.UpdateTableMappingInfo();
    }

    /// <exclude/> 
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      // Runs after the base setup; reading each column property here also fills its cached field,
      // and each caption is set to the column's own name.
      PreviousDocumentClassIDColumn.Caption = "PreviousDocumentClassID";
      CodeColumn.Caption = "Code";
      DescriptionColumn.Caption = "Description";
    }
  }
#pragma warning restore 1591
}
