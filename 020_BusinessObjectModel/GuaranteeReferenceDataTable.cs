/*
 * Typed table whose rows are GuaranteeReference objects, read through the "default" data source.
 * Row creation is overridden so every new row is a GuaranteeReference. Each column is exposed
 * through a property that looks it up once and then caches it. CreateTableMappingInfo supplies the
 * owner, the table and a same-name mapping for each column, and InitColumnProperties sets each
 * caption to its column name.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Runtime.Serialization;
  using System.Data;

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  /// <summary>
  /// A typed <see cref="EntityTable"/> that maps to
  ///   database Sequoia table Ncts.GuaranteeReference.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class GuaranteeReferenceDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    public GuaranteeReferenceDataTable() { }

    protected GuaranteeReferenceDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// The table calls this for each new row, and returning GuaranteeReference is what lets its
    /// rows be used as that business type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new GuaranteeReference(pRowBuilder);
    }

    /// <summary>
    /// This must name the same type that NewRowFromBuilder returns, so the reported row type
    /// matches the rows the table builds.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(GuaranteeReference);
    }

    /// <summary>
    /// Datasource key name such as &quot;<b>default</b>&quot;.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }

    /// <summary>
    /// Maps to column Ncts.GuaranteeReference.GuaranteeReferenceID.
    /// </summary>
    public DataColumn GuaranteeReferenceIDColumn {
      // The ?? stores the column on first access, so later reads return the field without calling
      // GetColumn again; the other five column properties follow the same pattern.
      get { return mGuaranteeReferenceIDColumn ?? (mGuaranteeReferenceIDColumn = GetColumn("GuaranteeReferenceID", true)); }
    }
    /// <summary>
    /// Stays null until GuaranteeReferenceIDColumn is first read.
    /// </summary>
    private DataColumn mGuaranteeReferenceIDColumn;

    /// <summary>
    /// Maps to column Ncts.GuaranteeReference.GuaranteeID.
    /// </summary>
    public DataColumn GuaranteeIDColumn {
      get { return mGuaranteeIDColumn ?? (mGuaranteeIDColumn = GetColumn("GuaranteeID", true)); }
    }
    private DataColumn mGuaranteeIDColumn;

    /// <summary>
    /// Maps to column Ncts.GuaranteeReference.ReferenceNumber.
    /// </summary>
    public DataColumn ReferenceNumberColumn {
      get { return mReferenceNumberColumn ?? (mReferenceNumberColumn = GetColumn("ReferenceNumber", true)); }
    }
    private DataColumn mReferenceNumberColumn;

    /// <summary>
    /// Maps to column Ncts.GuaranteeReference.OtherReference.
    /// </summary>
    public DataColumn OtherReferenceColumn {
      get { return mOtherReferenceColumn ?? (mOtherReferenceColumn = GetColumn("OtherReference", true)); }
    }
    private DataColumn mOtherReferenceColumn;

    /// <summary>
    /// Maps to column Ncts.GuaranteeReference.AccessCode.
    /// </summary>
    public DataColumn AccessCodeColumn {
      get { return mAccessCodeColumn ?? (mAccessCodeColumn = GetColumn("AccessCode", true)); }
    }
    private DataColumn mAccessCodeColumn;

    /// <summary>
    /// Maps to column Ncts.GuaranteeReference.IsNotValidForEc.
    /// </summary>
    public DataColumn IsNotValidForEcColumn {
      get { return mIsNotValidForEcColumn ?? (mIsNotValidForEcColumn = GetColumn("IsNotValidForEc", true)); }
    }
    private DataColumn mIsNotValidForEcColumn;

    protected override TableMappingInfo CreateTableMappingInfo() {
      var tableMappingInfo = new RdbTableMappingInfo(this) { SourceOwnerName = "Ncts", SourceTableName = "GuaranteeReference" };
      // No concurrency column is named here, because the name is set to an empty string.
      tableMappingInfo.ConcurrencyColumnName = "";
      tableMappingInfo.SourceColumnNames = "*";
      var mappings = tableMappingInfo.TableMapping.ColumnMappings;
      // Clearing first leaves only the six mappings added below, whatever was there before.
      mappings.Clear();

      // Each data column maps to the source column with the same name.
      mappings.Add("GuaranteeReferenceID", "GuaranteeReferenceID");
      mappings.Add("GuaranteeID", "GuaranteeID");
      mappings.Add("ReferenceNumber", "ReferenceNumber");
      mappings.Add("OtherReference", "OtherReference");
      mappings.Add("AccessCode", "AccessCode");
      mappings.Add("IsNotValidForEc", "IsNotValidForEc");
      return tableMappingInfo;
    }

    /// <summary>
    /// Adds nothing to the base behaviour.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
    
    	base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      // Base initialisation runs first, and then each caption below is set to the column's own
      // name.
      base.InitColumnProperties();
      GuaranteeReferenceIDColumn.Caption = "GuaranteeReferenceID";
      GuaranteeIDColumn.Caption = "GuaranteeID";
      ReferenceNumberColumn.Caption = "ReferenceNumber";
      OtherReferenceColumn.Caption = "OtherReference";
      AccessCodeColumn.Caption = "AccessCode";
      IsNotValidForEcColumn.Caption = "IsNotValidForEc";
    }
  }
}
