/*
 * A typed ADO.NET table for ExportAirRoleSetting rows, tied to a relational source through the
 * persistence layer. Rows are created through the DataRowBuilder hook as ExportAirRoleSetting
 * objects. Each column accessor looks its column up by name from the base table once and then
 * reuses it. CreateTableMappingInfo maps each of the eighteen dataset columns to a source column
 * of the same name in System.ExportAirRoleSetting, with RowVersion as the concurrency column.
 * InitColumnProperties runs the base setup and then sets every caption to the raw column name.
 */
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using System.Data.Common;
using FensaFen.Util;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using CYRETIX.Sequoia.BusinessObjectModel;


namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Marked serializable and hidden from binding browsers; it must keep the serialization
  /// constructor below so the table can be rebuilt from a SerializationInfo.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ExportAirRoleSettingDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    /// <summary>
    /// Cached column references, filled on first use by the matching accessor; null means the
    /// column has not been looked up yet.
    /// </summary>
    private DataColumn mExportAirRoleIDColumn;
    private DataColumn mRoleIDColumn;
    private DataColumn mNameColumn;
    private DataColumn mDefaultRepresentationIDColumn;
    private DataColumn mPrintOnOKProceedColumn;
    private DataColumn mDefaultToExportersDanColumn;
    private DataColumn mRequireApplicationReferenceColumn;
    private DataColumn mCassNumberColumn;
    private DataColumn mIataAgentNumberColumn;
    private DataColumn mIataAccountNumberColumn;
    private DataColumn mAwbRateLinesAsAgreedColumn;
    private DataColumn mAuthorisedForSDPColumn;
    private DataColumn mUseCcsAmsColumn;
    private DataColumn mPrintCompanyLogoOnHawbColumn;
    private DataColumn mPrintCompanyAddressOnManifestColumn;
    private DataColumn mPrintCompanyLogoOnManifestColumn;
    private DataColumn mBifaTradingConditionsIDColumn;
    private DataColumn mRowVersionColumn;

    /// <summary>
    /// Parameterless constructor; all table setup is left to the base class.
    /// </summary>
    public ExportAirRoleSettingDataTable() : base() {
    }

    /// <summary>
    /// Deserialization constructor, passing the serialized state straight to the base so a
    /// serialized table can be rebuilt.
    /// </summary>
    protected ExportAirRoleSettingDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    /// <summary>
    /// DataTable.NewRow goes through this hook, so every row the table creates is an
    /// ExportAirRoleSetting; it must agree with the type returned by GetRowType.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new ExportAirRoleSetting(pRowBuilder);
    }

    /// <summary>
    /// DataTable uses this type when it creates row arrays, so it must be the same class that
    /// NewRowFromBuilder instantiates.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(ExportAirRoleSetting);
    }

    /// <summary>
    /// Returns the fixed key "default" for every instance of this table.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }

    /// <summary>
    /// Lazy lookup: the first call asks the base for the column by name and stores it, and later
    /// calls return the stored reference without another lookup.
    /// </summary>
    public DataColumn ExportAirRoleIDColumn {
      get {
        if ((mExportAirRoleIDColumn != null)) { return mExportAirRoleIDColumn; }
        // The name string here must match the dataset-side name added in CreateTableMappingInfo,
        // or the lookup and the mapping will disagree.
        mExportAirRoleIDColumn = base.GetColumn("ExportAirRoleID", true);
        return mExportAirRoleIDColumn;
      }
    }

    public DataColumn RoleIDColumn {
      get {
        if ((mRoleIDColumn != null)) { return mRoleIDColumn; }
        mRoleIDColumn = base.GetColumn("RoleID", true);
        return mRoleIDColumn;
      }
    }

    public DataColumn NameColumn {
      get {
        if ((mNameColumn != null)) { return mNameColumn; }
        mNameColumn = base.GetColumn("Name", true);
        return mNameColumn;
      }
    }

    public DataColumn DefaultRepresentationIDColumn {
      get {
        if ((mDefaultRepresentationIDColumn != null)) { return mDefaultRepresentationIDColumn; }
        mDefaultRepresentationIDColumn = base.GetColumn("DefaultRepresentationID", true);
        return mDefaultRepresentationIDColumn;
      }
    }

    public DataColumn PrintOnOKProceedColumn {
      get {
        if ((mPrintOnOKProceedColumn != null)) { return mPrintOnOKProceedColumn; }
        mPrintOnOKProceedColumn = base.GetColumn("PrintOnOKProceed", true);
        return mPrintOnOKProceedColumn;
      }
    }

    public DataColumn DefaultToExportersDanColumn {
      get {
        if ((mDefaultToExportersDanColumn != null)) { return mDefaultToExportersDanColumn; }
        mDefaultToExportersDanColumn = base.GetColumn("DefaultToExportersDan", true);
        return mDefaultToExportersDanColumn;
      }
    }

    public DataColumn RequireApplicationReferenceColumn {
      get {
        if ((mRequireApplicationReferenceColumn != null)) { return mRequireApplicationReferenceColumn; }
        mRequireApplicationReferenceColumn = base.GetColumn("RequireApplicationReference", true);
        return mRequireApplicationReferenceColumn;
      }
    }

    public DataColumn CassNumberColumn {
      get {
        if ((mCassNumberColumn != null)) { return mCassNumberColumn; }
        mCassNumberColumn = base.GetColumn("CassNumber", true);
        return mCassNumberColumn;
      }
    }

    public DataColumn IataAgentNumberColumn {
      get {
        if ((mIataAgentNumberColumn != null)) { return mIataAgentNumberColumn; }
        mIataAgentNumberColumn = base.GetColumn("IataAgentNumber", true);
        return mIataAgentNumberColumn;
      }
    }

    public DataColumn IataAccountNumberColumn {
      get {
        if ((mIataAccountNumberColumn != null)) { return mIataAccountNumberColumn; }
        mIataAccountNumberColumn = base.GetColumn("IataAccountNumber", true);
        return mIataAccountNumberColumn;
      }
    }

    public DataColumn AwbRateLinesAsAgreedColumn {
      get {
        if ((mAwbRateLinesAsAgreedColumn != null)) { return mAwbRateLinesAsAgreedColumn; }
        mAwbRateLinesAsAgreedColumn = base.GetColumn("AwbRateLinesAsAgreed", true);
        return mAwbRateLinesAsAgreedColumn;
      }
    }

    public DataColumn AuthorisedForSDPColumn {
      get {
        if ((mAuthorisedForSDPColumn != null)) { return mAuthorisedForSDPColumn; }
        mAuthorisedForSDPColumn = base.GetColumn("AuthorisedForSDP", true);
        return mAuthorisedForSDPColumn;
      }
    }

    public DataColumn UseCcsAmsColumn {
      get {
        if ((mUseCcsAmsColumn != null)) { return mUseCcsAmsColumn; }
        mUseCcsAmsColumn = base.GetColumn("UseCcsAms", true);
        return mUseCcsAmsColumn;
      }
    }

    public DataColumn PrintCompanyLogoOnHawbColumn {
      get {
        if ((mPrintCompanyLogoOnHawbColumn != null)) { return mPrintCompanyLogoOnHawbColumn; }
        mPrintCompanyLogoOnHawbColumn = base.GetColumn("PrintCompanyLogoOnHawb", true);
        return mPrintCompanyLogoOnHawbColumn;
      }
    }

    public DataColumn PrintCompanyAddressOnManifestColumn {
      get {
        if ((mPrintCompanyAddressOnManifestColumn != null)) { return mPrintCompanyAddressOnManifestColumn; }
        mPrintCompanyAddressOnManifestColumn = base.GetColumn("PrintCompanyAddressOnManifest", true);
        return mPrintCompanyAddressOnManifestColumn;
      }
    }

    public DataColumn PrintCompanyLogoOnManifestColumn {
      get {
        if ((mPrintCompanyLogoOnManifestColumn != null)) { return mPrintCompanyLogoOnManifestColumn; }
        mPrintCompanyLogoOnManifestColumn = base.GetColumn("PrintCompanyLogoOnManifest", true);
        return mPrintCompanyLogoOnManifestColumn;
      }
    }

    /// <summary>
    /// Same lazy, cached lookup as the other accessors, here for the BifaTradingConditionsID
    /// column.
    /// </summary>
    public DataColumn BifaTradingConditionsIDColumn {
      get {
        if ((mBifaTradingConditionsIDColumn != null)) { return mBifaTradingConditionsIDColumn; }
        mBifaTradingConditionsIDColumn = base.GetColumn("BifaTradingConditionsID", true);
        return mBifaTradingConditionsIDColumn;
      }
    }

    /// <summary>
    /// Usually for concurrency
    /// </summary>
    public DataColumn RowVersionColumn {
      // This column's name is also the ConcurrencyColumnName set in CreateTableMappingInfo, so
      // renaming it means changing both places.
      get {
        if ((mRowVersionColumn != null)) { return mRowVersionColumn; }
        mRowVersionColumn = base.GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    /// <summary>
    /// Builds the mapping between this table and its relational source; every dataset column name
    /// used by the accessors has a matching pair here.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {

      RdbTableMappingInfo tableMapping = new RdbTableMappingInfo(this);
      // Owner and table name together identify the source table, System.ExportAirRoleSetting.
      tableMapping.SourceOwnerName = "System";
      tableMapping.SourceTableName = "ExportAirRoleSetting";
      // Names the row-version column used for concurrency; it has to be one of the mapped columns
      // below.
      tableMapping.ConcurrencyColumnName = "RowVersion";
      
      // Requests every source column; the explicit mappings below then pair each source column
      // with a dataset column.
      tableMapping.SourceColumnNames = "*";
      
      DataColumnMappingCollection columnMappings = tableMapping.TableMapping.ColumnMappings;
      // Clearing first means the collection holds exactly the eighteen pairs added below, whatever
      // the new mapping object already contained.
      columnMappings.Clear();
      // Each pair is source column name then dataset column name, and here the two are identical;
      // adding a column means a new field, an accessor, a mapping pair here and a caption line.
      columnMappings.Add("ExportAirRoleID", "ExportAirRoleID");
      columnMappings.Add("RoleID", "RoleID");
      columnMappings.Add("Name", "Name");
      columnMappings.Add("DefaultRepresentationID", "DefaultRepresentationID");
      columnMappings.Add("PrintOnOKProceed", "PrintOnOKProceed");
      columnMappings.Add("DefaultToExportersDan", "DefaultToExportersDan");
      columnMappings.Add("RequireApplicationReference", "RequireApplicationReference");
      columnMappings.Add("CassNumber", "CassNumber");
      columnMappings.Add("IataAgentNumber", "IataAgentNumber");
      columnMappings.Add("IataAccountNumber", "IataAccountNumber");
      columnMappings.Add("AwbRateLinesAsAgreed", "AwbRateLinesAsAgreed");
      columnMappings.Add("AuthorisedForSDP", "AuthorisedForSDP");
      columnMappings.Add("UseCcsAms", "UseCcsAms");
      columnMappings.Add("PrintCompanyLogoOnHawb", "PrintCompanyLogoOnHawb");
      columnMappings.Add("PrintCompanyAddressOnManifest", "PrintCompanyAddressOnManifest");
      columnMappings.Add("PrintCompanyLogoOnManifest", "PrintCompanyLogoOnManifest");
      columnMappings.Add("BifaTradingConditionsID", "BifaTradingConditionsID");
      columnMappings.Add("RowVersion", "RowVersion");
      return tableMapping;
    }

    /// <summary>
    /// The override adds nothing and only calls the base implementation.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Base setup runs first, then each caption is set to its raw column name; each accessor call
    /// here also fills that column's cache field.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.ExportAirRoleIDColumn.Caption = "ExportAirRoleID";
      this.RoleIDColumn.Caption = "RoleID";
      this.NameColumn.Caption = "Name";
      this.DefaultRepresentationIDColumn.Caption = "DefaultRepresentationID";
      this.PrintOnOKProceedColumn.Caption = "PrintOnOKProceed";
      this.DefaultToExportersDanColumn.Caption = "DefaultToExportersDan";
      this.RequireApplicationReferenceColumn.Caption = "RequireApplicationReference";
      this.CassNumberColumn.Caption = "CassNumber";
      this.IataAgentNumberColumn.Caption = "IataAgentNumber";
      this.IataAccountNumberColumn.Caption = "IataAccountNumber";
      this.AwbRateLinesAsAgreedColumn.Caption = "AwbRateLinesAsAgreed";
      this.AuthorisedForSDPColumn.Caption = "AuthorisedForSDP";
      this.UseCcsAmsColumn.Caption = "UseCcsAms";
      this.PrintCompanyLogoOnHawbColumn.Caption = "PrintCompanyLogoOnHawb";
      this.PrintCompanyAddressOnManifestColumn.Caption = "PrintCompanyAddressOnManifest";
      this.PrintCompanyLogoOnManifestColumn.Caption = "PrintCompanyLogoOnManifest";
      this.BifaTradingConditionsIDColumn.Caption = "BifaTradingConditionsID";
      // The RowVersion caption is set like the others, although the table mapping also uses this
      // column for concurrency.
      this.RowVersionColumn.Caption = "RowVersion";
    }
  }
}
