namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.ComponentModel;
  using FensaFen.Util;
    using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  #region HandlingCodeDataTable
  [Serializable()]
  [BindingBrowsable(false)]
  public class HandlingCodeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    public HandlingCodeDataTable() {}

    protected HandlingCodeDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {}

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new HandlingCode(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(HandlingCode);
    }

    public override string DataSourceKeyName {
      get {return "default";}
    }

    private DataColumn mHandlingCodeIDColumn;
    public DataColumn HandlingCodeIDColumn {
      get {
        if (mHandlingCodeIDColumn != null)
          return mHandlingCodeIDColumn;
        mHandlingCodeIDColumn = GetColumn("HandlingCodeID", true);
        return mHandlingCodeIDColumn;
      }
    }
    private DataColumn mHandlingCodeColumn;
    public DataColumn HandlingCodeColumn {
      get {
        if (mHandlingCodeColumn != null)
          return mHandlingCodeColumn;
        mHandlingCodeColumn = GetColumn("HandlingCode", true);
        return mHandlingCodeColumn;
      }
    }
    private DataColumn mDescriptionColumn;
    public DataColumn DescriptionColumn {
      get {
        if (mDescriptionColumn != null)
          return mDescriptionColumn;
        mDescriptionColumn = GetColumn("Description", true);
        return mDescriptionColumn;
      }
    }
    private DataColumn mIsActiveColumn;
    public DataColumn IsActiveColumn {
      get {
        if (mIsActiveColumn != null)
          return mIsActiveColumn;
        mIsActiveColumn = GetColumn("IsActive", true);
        return mIsActiveColumn;
      }
    }

    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
      var tableMapping = new RdbTableMappingInfo((FensaFen.Persistence.EntityTable)this);
      tableMapping.SourceOwnerName = "Ccsuk";
      tableMapping.SourceTableName = "HandlingCode";
      tableMapping.ConcurrencyColumnName = "";
      tableMapping.SourceColumnNames = "*";
      var columnMappings = tableMapping.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("HandlingCodeID", "HandlingCodeID");
      columnMappings.Add("HandlingCode", "HandlingCode");
      columnMappings.Add("Description", "Description");
      columnMappings.Add("IsActive", "IsActive");
      return tableMapping;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      base.InitColumnProperties();
      HandlingCodeIDColumn.Caption = "HandlingCodeID";
      HandlingCodeColumn.Caption = "HandlingCode";
      DescriptionColumn.Caption = "Description";
      IsActiveColumn.Caption = "IsActive";
    }
  }
  #endregion
}
