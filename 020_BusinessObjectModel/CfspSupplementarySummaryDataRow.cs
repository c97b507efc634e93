namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Business object implementation representing a row in the 'CfspSupplementarySummary' table.
  /// </summary>
  [Serializable]
  public abstract partial class CfspSupplementarySummaryDataRow : CYRETIXBusinessObject, IRdbEntity {
    /// <summary>
    /// Initializes a new instance of the <see cref="CfspSupplementarySummaryDataRow"/> class.
    /// </summary>
    /// <param name="pRowBuilder">The data row builder.</param>
    protected CfspSupplementarySummaryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    /// <summary>
    /// Gets the native typed table.
    /// </summary>
    /// <returns>The data table.</returns>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new  CfspSupplementarySummaryDataTable TypedTable {
      get { return (CfspSupplementarySummaryDataTable)((DataRow) this).Table; }
    }

    /// <summary>
    /// Gets the table type.
    /// </summary>
    /// <returns>Type of CfspSupplementarySummaryDataTable</returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(CfspSupplementarySummaryDataTable);
    }

    /// <summary>
    /// Gets any additional SQL to include in the WHERE clause when querying.
    /// </summary>
    /// <remarks>
    /// This should be empty string or an expression that either starts with 'AND' or 'OR', 
    /// i.e.  " AND IsActive = 1" or " OR Category = 'search_category'"
    /// </remarks>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }

    /// <summary>
    /// Gets a value indicating whether the generated SQL DISTINCT should be forced or not.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Boolean ForceSqlDistinct {
      get { return false; }
    }

    #region Relationship Members

    #region CfspFrontierSummary

    /// <summary>
    /// Gets or sets the related parent CfspFrontierSummary entity.
    /// </summary>
    [RelationProperty("CfspFrontierSummary_CfspSupplementarySummary", QueryDirection.ParentQuery)]
    public virtual CfspFrontierSummary CfspFrontierSummary {
      get {
        CfspFrontierSummary result;
        if (GetInterceptor<CfspFrontierSummary>("CfspFrontierSummary", GetCfspFrontierSummaryImpl, out result)) {
          return result;
        }
        return GetCfspFrontierSummaryImpl();
      }
      set {
        if (!SetInterceptor<CfspFrontierSummary>("CfspFrontierSummary", value, SetCfspFrontierSummaryImpl)) {
          SetCfspFrontierSummaryImpl(value);
        }
      }
    }

    private CfspFrontierSummary GetCfspFrontierSummaryImpl() {
      return GetParent<CfspFrontierSummary>(EntityRelations.CfspFrontierSummary_CfspSupplementarySummary, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetCfspFrontierSummaryImpl(CfspFrontierSummary value) {
       if (value == null) {
        SetNull(CfspFrontierSummaryIDColumn);
       } else {
        SetColumnValue(CfspFrontierSummaryIDColumn, value, value.CfspFrontierSummaryIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("CfspFrontierSummary"));
    }

    #endregion

    #region SupplementaryDeclaration

    /// <summary>
    /// Gets or sets the related parent Declaration entity.
    /// </summary>
    [RelationProperty("Declaration_CfspSupplementarySummary", QueryDirection.ParentQuery)]
    public virtual Declaration SupplementaryDeclaration {
      get {
        Declaration result;
        if (GetInterceptor<Declaration>("SupplementaryDeclaration", GetSupplementaryDeclarationImpl, out result)) {
          return result;
        }
        return GetSupplementaryDeclarationImpl();
      }
      set {
        if (!SetInterceptor<Declaration>("SupplementaryDeclaration", value, SetSupplementaryDeclarationImpl)) {
          SetSupplementaryDeclarationImpl(value);
        }
      }
    }

    private Declaration GetSupplementaryDeclarationImpl() {
      return GetParent<Declaration>(EntityRelations.Declaration_CfspSupplementarySummary, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetSupplementaryDeclarationImpl(Declaration value) {
       if (value == null) {
        SetNull(DeclarationIDColumn);
       } else {
        SetColumnValue(DeclarationIDColumn, value, value.DeclarationIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("SupplementaryDeclaration"));
    }

    #endregion

    #endregion

    #region CfspSupplementarySummaryID

    /// <summary>
    /// Gets the column representing the 'CfspSupplementarySummaryID' column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CfspSupplementarySummaryIDColumn {
      get { return TypedTable.CfspSupplementarySummaryIDColumn; }
    }

    /// <summary>
    /// Gets the value of the row for the CfspSupplementarySummaryID column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CfspSupplementarySummaryID {
      get {
        System.Guid result;
        if (GetInterceptor<System.Guid>("CfspSupplementarySummaryID", GetCfspSupplementarySummaryIDImpl, out result)) {
          return result;
        }
        return GetCfspSupplementarySummaryIDImpl();
      }
    }

    private System.Guid GetCfspSupplementarySummaryIDImpl() {
      return (System.Guid) GetColumnValue(CfspSupplementarySummaryIDColumn, typeof(System.Guid), false);
    }

    #endregion

    #region CfspFrontierSummaryID

    /// <summary>
    /// Gets the column representing the 'CfspFrontierSummaryID' column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CfspFrontierSummaryIDColumn {
      get { return TypedTable.CfspFrontierSummaryIDColumn; }
    }

    /// <summary>
    /// Gets or sets the value of the row for the CfspFrontierSummaryID column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CfspFrontierSummaryID {
      get {
        System.Guid result;
        if (GetInterceptor<System.Guid>("CfspFrontierSummaryID", GetCfspFrontierSummaryIDImpl, out result)) {
          return result;
        }
        return GetCfspFrontierSummaryIDImpl();
      }
      set {
        if (!SetInterceptor<System.Guid>("CfspFrontierSummaryID", value, SetCfspFrontierSummaryIDImpl)) {
          SetCfspFrontierSummaryIDImpl(value);
        }
      }
    }

    private System.Guid GetCfspFrontierSummaryIDImpl() {
      return (System.Guid) GetColumnValue(CfspFrontierSummaryIDColumn, typeof(System.Guid), false);
    }

    private void SetCfspFrontierSummaryIDImpl(System.Guid value) {
      SetColumnValue(CfspFrontierSummaryIDColumn, value);
    }

    #endregion

    #region DeclarationID

    /// <summary>
    /// Gets the column representing the 'DeclarationID' column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationIDColumn {
      get { return TypedTable.DeclarationIDColumn; }
    }

    /// <summary>
    /// Gets or sets the value of the row for the DeclarationID column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid DeclarationID {
      get {
        System.Guid result;
        if (GetInterceptor<System.Guid>("DeclarationID", GetDeclarationIDImpl, out result)) {
          return result;
        }
        return GetDeclarationIDImpl();
      }
      set {
        if (!SetInterceptor<System.Guid>("DeclarationID", value, SetDeclarationIDImpl)) {
          SetDeclarationIDImpl(value);
        }
      }
    }

    private System.Guid GetDeclarationIDImpl() {
      return (System.Guid) GetColumnValue(DeclarationIDColumn, typeof(System.Guid), false);
    }

    private void SetDeclarationIDImpl(System.Guid value) {
      SetColumnValue(DeclarationIDColumn, value);
    }

    #endregion

    #region FsdDeclarationID

    /// <summary>
    /// Gets the column representing the 'FsdDeclarationID' column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FsdDeclarationIDColumn {
      get { return TypedTable.FsdDeclarationIDColumn; }
    }

    /// <summary>
    /// Gets or sets the value of the row for the FsdDeclarationID column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> FsdDeclarationID {
      get {
        System.Nullable<System.Guid> result;
        if (GetInterceptor<System.Nullable<System.Guid>>("FsdDeclarationID", GetFsdDeclarationIDImpl, out result)) {
          return result;
        }
        return GetFsdDeclarationIDImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.Guid>>("FsdDeclarationID", value, SetFsdDeclarationIDImpl)) {
          SetFsdDeclarationIDImpl(value);
        }
      }
    }

    private System.Nullable<System.Guid> GetFsdDeclarationIDImpl() {
      return (System.Nullable<System.Guid>) GetColumnValue(FsdDeclarationIDColumn, typeof(System.Guid), true);
    }

    private void SetFsdDeclarationIDImpl(System.Nullable<System.Guid> value) {
      SetColumnValue(FsdDeclarationIDColumn, value);
    }

    #endregion

    #region ReportingDueDate

    /// <summary>
    /// Gets the column representing the 'ReportingDueDate' column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ReportingDueDateColumn {
      get { return TypedTable.ReportingDueDateColumn; }
    }

    /// <summary>
    /// Gets or sets the value of the row for the ReportingDueDate column.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> ReportingDueDate {
      get {
        System.Nullable<System.DateTime> result;
        if (GetInterceptor<System.Nullable<System.DateTime>>("ReportingDueDate", GetReportingDueDateImpl, out result)) {
          return result;
        }
        return GetReportingDueDateImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.DateTime>>("ReportingDueDate", value, SetReportingDueDateImpl)) {
          SetReportingDueDateImpl(value);
        }
      }
    }

    private System.Nullable<System.DateTime> GetReportingDueDateImpl() {
      return (System.Nullable<System.DateTime>) GetColumnValue(ReportingDueDateColumn, typeof(System.DateTime), true);
    }

    private void SetReportingDueDateImpl(System.Nullable<System.DateTime> value) {
      SetColumnValue(ReportingDueDateColumn, value);
    }

    #endregion

    #region ReportingAcceptanceDate

    /// <summary>
    /// Gets the column representing the 'ReportingAcceptanceDate' column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ReportingAcceptanceDateColumn {
      get { return TypedTable.ReportingAcceptanceDateColumn; }
    }

    /// <summary>
    /// Gets or sets the value of the row for the ReportingAcceptanceDate column.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> ReportingAcceptanceDate {
      get {
        System.Nullable<System.DateTime> result;
        if (GetInterceptor<System.Nullable<System.DateTime>>("ReportingAcceptanceDate", GetReportingAcceptanceDateImpl, out result)) {
          return result;
        }
        return GetReportingAcceptanceDateImpl();
      }
      set {
        if (!SetInterceptor<System.Nullable<System.DateTime>>("ReportingAcceptanceDate", value, SetReportingAcceptanceDateImpl)) {
          SetReportingAcceptanceDateImpl(value);
        }
      }
    }

    private System.Nullable<System.DateTime> GetReportingAcceptanceDateImpl() {
      return (System.Nullable<System.DateTime>) GetColumnValue(ReportingAcceptanceDateColumn, typeof(System.DateTime), true);
    }

    private void SetReportingAcceptanceDateImpl(System.Nullable<System.DateTime> value) {
      SetColumnValue(ReportingAcceptanceDateColumn, value);
    }

    #endregion

    #region RowVersion

    /// <summary>
    /// Gets the column representing the 'RowVersion' column.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// Gets or sets the value of the row for the RowVersion column.
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      get {
        System.Int32 result;
        if (GetInterceptor<System.Int32>("RowVersion", GetRowVersionImpl, out result)) {
          return result;
        }
        return GetRowVersionImpl();
      }
      set {
        if (!SetInterceptor<System.Int32>("RowVersion", value, SetRowVersionImpl)) {
          SetRowVersionImpl(value);
        }
      }
    }

    private System.Int32 GetRowVersionImpl() {
      return (System.Int32) GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
    }

    private void SetRowVersionImpl(System.Int32 value) {
      SetColumnValue(RowVersionColumn, value);
    }

    #endregion

    #region EntityColumns
#pragma warning disable 1591

    public static readonly EntityColumn CfspSupplementarySummaryIDEntityColumn = new EntityColumn(typeof(CfspSupplementarySummary), "CfspSupplementarySummaryID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CfspFrontierSummaryIDEntityColumn = new EntityColumn(typeof(CfspSupplementarySummary), "CfspFrontierSummaryID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(CfspSupplementarySummary), "DeclarationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn FsdDeclarationIDEntityColumn = new EntityColumn(typeof(CfspSupplementarySummary), "FsdDeclarationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ReportingDueDateEntityColumn = new EntityColumn(typeof(CfspSupplementarySummary), "ReportingDueDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ReportingAcceptanceDateEntityColumn = new EntityColumn(typeof(CfspSupplementarySummary), "ReportingAcceptanceDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CfspSupplementarySummary), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
#pragma warning restore 1591
    #endregion
  }
}
