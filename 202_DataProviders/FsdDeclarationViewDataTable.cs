/*
 * Typed data table for the declaration view. It creates FsdDeclarationView rows, caches its four
 * DataColumn lookups on first use and describes how the view maps to its database source.
 * CreateTableMappingInfo names the owner, the view and the column list, and maps each source
 * column to a dataset column of the same name. InitColumnProperties runs the base setup and then
 * captions each column with its own name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.DataProviders;
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
  #region FsdDeclarationViewDataTable

  [System.Serializable]
  [BindingBrowsable(false)]
  public class FsdDeclarationViewDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable
  {
    #region Construction
    public FsdDeclarationViewDataTable() : base() {}

    /// <summary>
    /// Serialization constructor; passes the stored info and context to the base so the table can
    /// be rebuilt from serialized form.
    /// </summary>
    protected FsdDeclarationViewDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext)
    {
    }
    #endregion

    #region RowType Accessors
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
      // Rows built here belong to this table and are FsdDeclarationView instances, so the
      // TypedTable cast in FsdDeclarationViewDataRow succeeds for them.
      return new FsdDeclarationView(pRowBuilder);
    }

    protected override Type GetRowType()
    {
        // Reports the same type that NewRowFromBuilder creates.
        return typeof(FsdDeclarationView);
    } 
    #endregion

    #region Table properties
    public override string DataSourceKeyName
    {
      get { return "default"; }
    } 
    #endregion

    #region Columns
    private DataColumn mDeclarationIDColumn;

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    public DataColumn DeclarationIDColumn
    {
      get
      {
        // Lazy cache: the first call resolves the column by name through base.GetColumn and stores
        // it, and later calls return the field. If GetColumn returned null, the field would stay
        // null and the lookup would repeat on each call.
        if (this.mDeclarationIDColumn != null)
        {
          return this.mDeclarationIDColumn;
        }

        this.mDeclarationIDColumn = base.GetColumn("DeclarationID", true);
        return this.mDeclarationIDColumn;
      }
    }

    private DataColumn mAuthorisedTraderIDColumn;

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    public DataColumn AuthorisedTraderIDColumn
    {
      get
      {
        if (this.mAuthorisedTraderIDColumn != null)
        {
          return this.mAuthorisedTraderIDColumn;
        }

        // Same lazy lookup, using the name AuthorisedTraderID.
        this.mAuthorisedTraderIDColumn = base.GetColumn("AuthorisedTraderID", true);
        return this.mAuthorisedTraderIDColumn;
      }
    }

    private DataColumn mReportingPeriodColumn;

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    public DataColumn ReportingPeriodColumn
    {
      get
      {
        if (this.mReportingPeriodColumn != null)
        {
          return this.mReportingPeriodColumn;
        }

        // Same lazy lookup, using the name ReportingPeriod.
        this.mReportingPeriodColumn = base.GetColumn("ReportingPeriod", true);
        return this.mReportingPeriodColumn;
      }
    }

    private DataColumn mBranchReferenceColumn;

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    public DataColumn BranchReferenceColumn
    {
      get
      {
        if (this.mBranchReferenceColumn != null)
        {
          return this.mBranchReferenceColumn;
        }

        // Same lazy lookup, using the name BranchReference; this is the column the row's setter
        // writes to.
        this.mBranchReferenceColumn = base.GetColumn("BranchReference", true);
        return this.mBranchReferenceColumn;
      }
    }
    #endregion

    #region TableMappingInfo
    /// <summary>
    /// Sets up the table's database table-column mapping info.
    /// </summary>
    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
    {
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);

      mappingInfo.SourceOwnerName = "Declaration";
      mappingInfo.SourceTableName = "FsdDeclarationView";
      mappingInfo.ConcurrencyColumnName = "";
      mappingInfo.SourceColumnNames = "*";

      DataColumnMappingCollection columnMappings = mappingInfo.TableMapping.ColumnMappings;

      // Cleared first so the collection ends with exactly these four pairs, whatever it held
      // before. Each pair maps a source column to the dataset column of the same name.
      columnMappings.Clear();
      columnMappings.Add("DeclarationID", "DeclarationID");
      columnMappings.Add("AuthorisedTraderID", "AuthorisedTraderID");
      columnMappings.Add("ReportingPeriod", "ReportingPeriod");
      columnMappings.Add("BranchReference", "BranchReference");

      return mappingInfo;
    }

    protected override void UpdateTableMappingInfo()
    {
      // Adds nothing to the base behaviour.
      base.UpdateTableMappingInfo();
    }
    #endregion

    #region Column Properties

    public override void InitColumnProperties()
    {
      // The base setup runs before the captions are set. Each Caption assignment goes through the
      // lazy accessors, so this also fills the four column caches.
      base.InitColumnProperties();
      this.DeclarationIDColumn.Caption = "DeclarationID";
      this.AuthorisedTraderIDColumn.Caption = "AuthorisedTraderID";
      this.ReportingPeriodColumn.Caption = "ReportingPeriod";
      this.BranchReferenceColumn.Caption = "BranchReference";
    }
    #endregion
  }
  #endregion
}
