namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;


  /// <summary>
  /// Summary description for CfspSupplementarySummaryDataTable.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class CfspSupplementarySummaryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    private DataColumn mCfspSupplementarySummaryIDColumn;
    private DataColumn mCfspFrontierSummaryIDColumn;
    private DataColumn mDeclarationIDColumn;
    private DataColumn mFsdDeclarationIDColumn;
    private DataColumn mReportingDueDateColumn;
    private DataColumn mReportingAcceptanceDateColumn;
    private DataColumn mRowVersionColumn;

    /// <summary>
    /// Default constructor for CfspSupplementarySummaryDataTable.
    /// </summary>
    public CfspSupplementarySummaryDataTable() {
    }

    #region Protected Ctor
    /// <summary>
    /// Returns instance of CfspSupplementarySummaryDataTable
    /// reconstructed from the given <see cref="System.Runtime.Serialization.SerializationInfo"/> 
    /// and <see cref="System.Runtime.Serialization.StreamingContext"/>.
    /// </summary>
    /// <param name="pInfo">The serialization info.</param>
    /// <param name="pContext">The streaming context.</param>
    protected CfspSupplementarySummaryDataTable(SerializationInfo pInfo,
      StreamingContext pContext) : base (pInfo, pContext) { }
    #endregion
    #region Overrides for NewRowFromBase and GetRowType

    /// <summary>
    /// Instantiates a new CfspSupplementarySummary using the given <see cref="DataRowBuilder"/>.
    /// </summary>
    /// <param name="pRowBuilder">The <see cref="DataRowBuilder" /> that will be used to construct the new <see cref="DataRow"/>.</param>
    /// <returns>The new CfspSupplementarySummary.</returns>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new CfspSupplementarySummary(pRowBuilder);
    }

    /// <summary>
    /// Returns type for the CfspSupplementarySummary.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(CfspSupplementarySummary);
    }
    #endregion

    #region DataSource
    /// <summary>
    ///  <see cref="EntityDataSource"/> key to retrive <see cref="EntityDataSource"/> assigned to this 
    ///  <see cref="EntityTable"/>. 
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default";}
    }
    #endregion
    #region Columns

    /// <summary>
    /// Represents the strong named column with name 'CfspSupplementarySummaryID'.
    /// </summary>
    public DataColumn CfspSupplementarySummaryIDColumn {
      get {
        if ( mCfspSupplementarySummaryIDColumn != null ) {
          return mCfspSupplementarySummaryIDColumn;
        }
        mCfspSupplementarySummaryIDColumn = base.GetColumn("CfspSupplementarySummaryID", true);
        return mCfspSupplementarySummaryIDColumn;
      }
    }

    /// <summary>
    /// Represents the strong named column with name 'CfspFrontierSummaryID'.
    /// </summary>
    public DataColumn CfspFrontierSummaryIDColumn {
      get {
        if ( mCfspFrontierSummaryIDColumn != null ) {
          return mCfspFrontierSummaryIDColumn;
        }
        mCfspFrontierSummaryIDColumn = base.GetColumn("CfspFrontierSummaryID", true);
        return mCfspFrontierSummaryIDColumn;
      }
    }

    /// <summary>
    /// Represents the strong named column with name 'DeclarationID'.
    /// </summary>
    public DataColumn DeclarationIDColumn {
      get {
        if ( mDeclarationIDColumn != null ) {
          return mDeclarationIDColumn;
        }
        mDeclarationIDColumn = base.GetColumn("DeclarationID", true);
        return mDeclarationIDColumn;
      }
    }

    /// <summary>
    /// Represents the strong named column with name 'FsdDeclarationID'.
    /// </summary>
    public DataColumn FsdDeclarationIDColumn {
      get {
        if ( mFsdDeclarationIDColumn != null ) {
          return mFsdDeclarationIDColumn;
        }
        mFsdDeclarationIDColumn = base.GetColumn("FsdDeclarationID", true);
        return mFsdDeclarationIDColumn;
      }
    }

    /// <summary>
    /// Represents the strong named column with name 'ReportingDueDate'.
    /// </summary>
    public DataColumn ReportingDueDateColumn {
      get {
        if ( mReportingDueDateColumn != null ) {
          return mReportingDueDateColumn;
        }
        mReportingDueDateColumn = base.GetColumn("ReportingDueDate", true);
        return mReportingDueDateColumn;
      }
    }

    /// <summary>
    /// Represents the strong named column with name 'ReportingAcceptanceDate'.
    /// </summary>
    public DataColumn ReportingAcceptanceDateColumn {
      get {
        if ( mReportingAcceptanceDateColumn != null ) {
          return mReportingAcceptanceDateColumn;
        }
        mReportingAcceptanceDateColumn = base.GetColumn("ReportingAcceptanceDate", true);
        return mReportingAcceptanceDateColumn;
      }
    }

    /// <summary>
    /// Represents the strong named column with name 'RowVersion'.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if ( mRowVersionColumn != null ) {
          return mRowVersionColumn;
        }
        mRowVersionColumn = base.GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }
    #endregion

    #region override virtuals to initialize all columns
    
    /// <summary>
    /// Create 'CfspSupplementarySummary' table <see cref="FensaFen.Persistence.TableMappingInfo"/>; 
    /// providing a specific <see cref="FensaFen.Persistence.TableMappingInfo"/> to persist data to relational database.
    /// This methods is maked 'virtual' so you can choose a different mapping. If you 
    /// override it, you must still asign a unique non empty name for the table mapping.
    /// </summary>
    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this) {
        SourceOwnerName = "Declaration",
        SourceTableName = "CfspSupplementarySummary"
      };
      tableMappingInfo.ConcurrencyColumnName = "RowVersion";
      tableMappingInfo.SourceColumnNames = "*";
      DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
      columnMappings.Clear();
                  columnMappings.Add("CfspSupplementarySummaryID", "CfspSupplementarySummaryID");
            columnMappings.Add("CfspFrontierSummaryID", "CfspFrontierSummaryID");
            columnMappings.Add("DeclarationID", "DeclarationID");
            columnMappings.Add("FsdDeclarationID", "FsdDeclarationID");
            columnMappings.Add("ReportingDueDate", "ReportingDueDate");
            columnMappings.Add("ReportingAcceptanceDate", "ReportingAcceptanceDate");
            columnMappings.Add("RowVersion", "RowVersion");      
      return tableMappingInfo;
    }

    /// <summary>
    /// Gives the chance to update the the TableMappingInfo.
    /// </summary>
    /// <remarks>
    /// This methods is already called by the data table.
    /// </remarks>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
            base.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
           }

    /// <summary>
    /// Initialize column properties.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();

      this.CfspSupplementarySummaryIDColumn.Caption = "CfspSupplementarySummaryID";
            this.CfspFrontierSummaryIDColumn.Caption = "CfspFrontierSummaryID";
            this.DeclarationIDColumn.Caption = "DeclarationID";
            this.FsdDeclarationIDColumn.Caption = "FsdDeclarationID";
            this.ReportingDueDateColumn.Caption = "ReportingDueDate";
            this.ReportingAcceptanceDateColumn.Caption = "ReportingAcceptanceDate";
            this.RowVersionColumn.Caption = "RowVersion";
          }
    #endregion

  }

}
