/*
 * Defines the typed table that holds PartyType rows and tells the persistence layer how they map
 * to the PartyType source table under the Declaration owner. The framework creates each row
 * through NewRowFromBuilder. Column lookups are cached on first use, so later reads of
 * PartyTypeIDColumn and NameColumn reuse the same DataColumn.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;


#pragma warning disable 1591
  [Serializable]
  [BindingBrowsable(false)]
  public class PartyTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Null until PartyTypeIDColumn is first read; the getter then stores the result of
    /// base.GetColumn and returns the stored column from then on.
    /// </summary>
    private DataColumn mPartyTypeIDColumn;
    private DataColumn mNameColumn;

    /// <exclude/>
    public PartyTypeDataTable() {
    }
    /// <exclude/>
    protected PartyTypeDataTable(SerializationInfo info, StreamingContext context) : base(info, context) { } 
    
    /// <exclude/>
    protected override DataRow NewRowFromBuilder(DataRowBuilder rowBuilder) {
      return new PartyType(rowBuilder);
    }
    /// <exclude/>
    protected override Type GetRowType() {
      return typeof(PartyType);
    }
    /// <exclude/>
    public override string DataSourceKeyName {
      get { return "default"; }
    }
    /// <exclude/>
    public DataColumn PartyTypeIDColumn {
      get {
        if(mPartyTypeIDColumn != null) return mPartyTypeIDColumn;
        mPartyTypeIDColumn = base.GetColumn("PartyTypeID", true);
        return mPartyTypeIDColumn;
      }
    }

    /// <exclude/>
    public DataColumn NameColumn {
      get {
        if(mNameColumn != null) return mNameColumn;
        mNameColumn = base.GetColumn("Name", true);
        return mNameColumn;
      }
    }

    /// <exclude/> 
    protected override TableMappingInfo CreateTableMappingInfo() {
      var mappingInfo = new RdbTableMappingInfo(this);
      mappingInfo.SourceOwnerName = "Declaration";
      mappingInfo.SourceTableName = "PartyType";
      mappingInfo.ConcurrencyColumnName = "";
      mappingInfo.SourceColumnNames = "*";
      var columnMappings = mappingInfo.TableMapping.ColumnMappings;
      // Clear empties the collection first, so after the two adds it holds only PartyTypeID and
      // Name, each mapped under its own source name.
      columnMappings.Clear();
      columnMappings.Add("PartyTypeID", "PartyTypeID");
      columnMappings.Add("Name", "Name");
      return mappingInfo;
    }
    /// <exclude/> 
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <exclude/> 
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      // Reading the column properties here also fills their cached fields; each caption is set to
      // the column's own name after the base class has run its setup.
      PartyTypeIDColumn.Caption = "PartyTypeID";
      NameColumn.Caption = "Name";
    }
  }
#pragma warning restore 1591
}
