/*
 * Typed DataTable that creates SadAcceptanceResponseTaxlineResponse rows, exposes its three Guid
 * columns through lazily cached DataColumn properties and maps them onto the
 * SadAcceptanceResponseTaxlineResponse source table under owner Declaration. The data source key,
 * mapping info and column captions are supplied through overrides of
 * CYRETIXBusinessObjectDataTable members.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using FensaFen.Util;
  using System;
  using System.Data;
  using System.Runtime.Serialization;
  using global::System.Xml.Schema;
  using global::System.Xml;

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  [System.Serializable()]
  [FensaFen.Util.BindingBrowsableAttribute(false)]
  public class SadAcceptanceResponseTaxlineResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    /// <summary>
    /// Cached column lookups; each stays null until its property is first read.
    /// </summary>
    private DataColumn mSadAcceptanceResponseTaxlineResponseIDColumn;
    private DataColumn mSadAcceptanceResponseIDColumn;
    private DataColumn mTaxlineResponseIDColumn;
    public SadAcceptanceResponseTaxlineResponseDataTable() {}

    protected SadAcceptanceResponseTaxlineResponseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {}

    /// <summary>
    /// Makes every new row of this table a SadAcceptanceResponseTaxlineResponse, which is what lets
    /// the row's TypedTable cast succeed.
    /// </summary>
    protected override DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
      return new SadAcceptanceResponseTaxlineResponse(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(SadAcceptanceResponseTaxlineResponse);
    }

    #region Properties

    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

#region SadAcceptanceResponseTaxlineResponseIDColumn
    /// <summary>
    /// Looks the column up by name on first use and keeps it in the field; while the lookup returns
    /// null the field stays null and the next read repeats it. The other two column properties
    /// follow the same steps.
    /// </summary>
    public DataColumn SadAcceptanceResponseTaxlineResponseIDColumn {
      get {
        if ((this.mSadAcceptanceResponseTaxlineResponseIDColumn != null)) {
          return this.mSadAcceptanceResponseTaxlineResponseIDColumn;
        }
        this.mSadAcceptanceResponseTaxlineResponseIDColumn = base.GetColumn("SadAcceptanceResponseTaxlineResponseID", true);
        return this.mSadAcceptanceResponseTaxlineResponseIDColumn;
      }
    }
#endregion

#region SadAcceptanceResponseIDColumn
    public DataColumn SadAcceptanceResponseIDColumn {
      get {
        if ((this.mSadAcceptanceResponseIDColumn != null)) {
          return this.mSadAcceptanceResponseIDColumn;
        }
        this.mSadAcceptanceResponseIDColumn = base.GetColumn("SadAcceptanceResponseID", true);
        return this.mSadAcceptanceResponseIDColumn;
      }
    }
#endregion

#region TaxlineResponseIDColumn
    public DataColumn TaxlineResponseIDColumn {
      get {
        if ((this.mTaxlineResponseIDColumn != null)) {
          return this.mTaxlineResponseIDColumn;
        }
        this.mTaxlineResponseIDColumn = base.GetColumn("TaxlineResponseID", true);
        return this.mTaxlineResponseIDColumn;
      }
    }
#endregion

    #endregion
    #region Misc
    /// <summary>
    /// Clears the column map first so it holds only the three identity pairs added after it,
    /// whatever the new RdbTableMappingInfo started with.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
      mappingInfo.SourceOwnerName = "Declaration";
      mappingInfo.SourceTableName = "SadAcceptanceResponseTaxlineResponse";
      mappingInfo.ConcurrencyColumnName = "";
      mappingInfo.SourceColumnNames = "*";
      System.Data.Common.DataColumnMappingCollection columnMap = mappingInfo.TableMapping.ColumnMappings;
      columnMap.Clear();
      columnMap.Add("SadAcceptanceResponseTaxlineResponseID", "SadAcceptanceResponseTaxlineResponseID");
      columnMap.Add("SadAcceptanceResponseID", "SadAcceptanceResponseID");
      columnMap.Add("TaxlineResponseID", "TaxlineResponseID");
      return mappingInfo;
    }

    /// <summary>
    /// Adds nothing to the base mapping update; SadErrorResponseDataTable, by contrast, registers a
    /// RowVersion rule here.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Calls base first, then sets each caption to the column's own name; reading each column
    /// property here also fills its cache field.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.SadAcceptanceResponseTaxlineResponseIDColumn.Caption = "SadAcceptanceResponseTaxlineResponseID";
      this.SadAcceptanceResponseIDColumn.Caption = "SadAcceptanceResponseID";
      this.TaxlineResponseIDColumn.Caption = "TaxlineResponseID";
    }
    #endregion
  }
}
