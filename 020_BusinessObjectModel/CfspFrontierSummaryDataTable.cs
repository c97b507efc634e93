using System;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region CfspFrontierSummaryDataTable

  [Serializable, BindingBrowsable(false)]
  public class CfspFrontierSummaryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    #region Constructors

		public CfspFrontierSummaryDataTable() {
		}

		protected CfspFrontierSummaryDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

    #endregion

    /// <summary>
		/// Defines an implementation of DataRow to be used for CfspFrontierSummary
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
        return new CfspFrontierSummary(pRowBuilder);
      }

    /// <summary>
    /// Provides the type of the rows held by this table.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(CfspFrontierSummary);
    }

    /// <summary>
    /// Provides the key name of a data source defined in the associated DataSourceInfo.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }

    #region Column Accessors

    /// <summary>
    /// Provides direct access to the DataColumn that represents this property.
    /// </summary>
    public DataColumn CfspFrontierSummaryIDColumn {
      get {
        if (mCfspFrontierSummaryIDColumn != null) {
          return mCfspFrontierSummaryIDColumn;
        }
        mCfspFrontierSummaryIDColumn = GetColumn("CfspFrontierSummaryID", true);
        return mCfspFrontierSummaryIDColumn;
      }
    }
    private DataColumn mCfspFrontierSummaryIDColumn;

    /// <summary>
    /// Provides direct access to the DataColumn that represents this property.
    /// </summary>
    public DataColumn DeclarationIDColumn {
      get {
        if (mDeclarationIDColumn != null) {
          return mDeclarationIDColumn;
        }
        mDeclarationIDColumn = GetColumn("DeclarationID", true);
        return mDeclarationIDColumn;
      }
    }
    private DataColumn mDeclarationIDColumn;

    /// <summary>
    /// Provides direct access to the DataColumn that represents this property.
    /// </summary>
    public DataColumn AuthorisedTraderIDColumn {
      get {
        if (mAuthorisedTraderIDColumn != null) {
          return mAuthorisedTraderIDColumn;
        }
        mAuthorisedTraderIDColumn = GetColumn("AuthorisedTraderID", true);
        return mAuthorisedTraderIDColumn;
      }
    }
    private DataColumn mAuthorisedTraderIDColumn;

    /// <summary>
    /// Provides direct access to the DataColumn that represents this property.
    /// </summary>
    public DataColumn IsdDueReportedOnFsdIDColumn {
      get {
        if (mIsdDueReportedOnFsdIDColumn != null) {
          return mIsdDueReportedOnFsdIDColumn;
        }
        mIsdDueReportedOnFsdIDColumn = GetColumn("IsdDueReportedOnFsdID", true);
        return mIsdDueReportedOnFsdIDColumn;
      }
    }
    private DataColumn mIsdDueReportedOnFsdIDColumn;

    /// <summary>
    /// Provides direct access to the DataColumn that represents this property.
    /// </summary>
    public DataColumn TaxPointDateColumn {
      get {
        if (mTaxPointDateColumn != null) {
          return mTaxPointDateColumn;
        }
        mTaxPointDateColumn = GetColumn("TaxPointDate", true);
        return mTaxPointDateColumn;
      }
    }
    private DataColumn mTaxPointDateColumn;

    /// <summary>
    /// Provides direct access to the DataColumn that represents this property.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) {
          return mRowVersionColumn;
        }
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }
    private DataColumn mRowVersionColumn;

    #endregion

    /// <summary>
    /// Defines an instance of TableMappingInfo used to provide identity resolution, exists and 
    /// fetch functionality.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var tableMappingInfo = new RdbTableMappingInfo(this) { SourceOwnerName = "Declaration", SourceTableName = "CfspFrontierSummary" };
      tableMappingInfo.ConcurrencyColumnName = "RowVersion";
      tableMappingInfo.SourceColumnNames = "*";
      var mappings = tableMappingInfo.TableMapping.ColumnMappings;
      mappings.Clear();
      mappings.Add("CfspFrontierSummaryID", "CfspFrontierSummaryID");
      mappings.Add("DeclarationID", "DeclarationID");
      mappings.Add("AuthorisedTraderID", "AuthorisedTraderID");
      mappings.Add("IsdDueReportedOnFsdID", "IsdDueReportedOnFsdID");
      mappings.Add("TaxPointDate", "TaxPointDate");
      mappings.Add("RowVersion", "RowVersion");
      return tableMappingInfo;
    }

    /// <summary>
    /// Allows this table to customize generated table mapping update or insert clauses. 
    /// <para>Note that any customization will be lost if this table is regenerated.</para>
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      // this is for an optimistic concurrency implementation
      // you may need to remove this to adjust your upsert implementation.
      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
    }

    /// <summary>
    /// Called by the base CreateDataColumns method to set the caption and other
    /// column specific properties.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();

      CfspFrontierSummaryIDColumn.Caption = "CfspFrontierSummaryID";
      DeclarationIDColumn.Caption = "DeclarationID";
      AuthorisedTraderIDColumn.Caption = "AuthorisedTraderID";
      IsdDueReportedOnFsdIDColumn.Caption = "IsdDueReportedOnFsdID";
      TaxPointDateColumn.Caption = "TaxPointDate";
      RowVersionColumn.Caption = "RowVersion";
    }

  }
  #endregion CfspFrontierSummaryDataTable
}
