/*
 * Typed data table that maps the Declaration.InventoryReturnCode source table, with its three
 * columns, onto InventoryReturnCode rows. NewRowFromBuilder and GetRowType route row creation so
 * that new rows are of that typed class. Each column accessor looks up its DataColumn on first use
 * and caches it. CreateTableMappingInfo pairs each source column with the table column of the same
 * name.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.ComponentModel;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.Runtime.Serialization;
  using System.Xml.Schema;

  [Serializable]
  [FensaFen.Util.BindingBrowsable(false)]
  public class InventoryReturnCodeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    private DataColumn mInventoryReturnCodeIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mDescriptionColumn;

    #region Constructors, etc.
    public InventoryReturnCodeDataTable() {
    }

    // Deserialization constructor
    protected InventoryReturnCodeDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
    }

    /// <summary>
    /// Called to build each new row, so rows created by this table are InventoryReturnCode
    /// instances rather than plain DataRow objects.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new InventoryReturnCode(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(InventoryReturnCode);
    }

    /// <summary>
    /// Names the data source key used for this table, here the literal "default".
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }
    #endregion

    #region Columns
    public DataColumn InventoryReturnCodeIDColumn {
      get {
        // Returns the cached column after the first lookup. A null result from GetColumn is not
        // cached, so it is looked up again on the next call.
        if (mInventoryReturnCodeIDColumn != null) {
          return mInventoryReturnCodeIDColumn;
        }

        mInventoryReturnCodeIDColumn = GetColumn("InventoryReturnCodeID", true);
        return mInventoryReturnCodeIDColumn;
      }
    }

    public DataColumn CodeColumn {
      get {
        if (mCodeColumn != null) {
          return mCodeColumn;
        }

        mCodeColumn = GetColumn("Code", true);
        return mCodeColumn;
      }
    }

    public DataColumn DescriptionColumn {
      get {
        if (mDescriptionColumn != null) {
          return mDescriptionColumn;
        }

        mDescriptionColumn = GetColumn("Description", true);
        return mDescriptionColumn;
      }
    }
    #endregion

    protected override TableMappingInfo CreateTableMappingInfo() {
      var vTableMappingInfo = new RdbTableMappingInfo(this) {    SourceOwnerName = "Declaration", SourceTableName = "InventoryReturnCode" };
      vTableMappingInfo.ConcurrencyColumnName = "";


      vTableMappingInfo.SourceColumnNames = "*";
      var vColumnMappingCollection = vTableMappingInfo.TableMapping.ColumnMappings;
      // Clears existing mappings first so each of the three source columns is mapped exactly once,
      // to the column of the same name.
      vColumnMappingCollection.Clear();
      vColumnMappingCollection.Add("InventoryReturnCodeID", "InventoryReturnCodeID");
      vColumnMappingCollection.Add("Code", "Code");
      vColumnMappingCollection.Add("Description", "Description");
      return vTableMappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      base.InitColumnProperties();

      // Runs after the base initialisation, so these captions, which repeat the column names, are
      // the values that remain set.
      InventoryReturnCodeIDColumn.Caption = ("InventoryReturnCodeID");
      CodeColumn.Caption = ("Code");
      DescriptionColumn.Caption = ("Description");
    }
  }
}
