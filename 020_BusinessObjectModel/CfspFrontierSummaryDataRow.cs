#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  

  /// <summary>
  /// <para>
  /// Represents a strong typed <see cref="CfspFrontierSummary"/> entity.
  /// </para>
  /// </summary>
  ///<remarks>
  /// Business subclasses are associated with as business class through the first
  /// attribute, define which primary business entity is backed up by this data base
  /// and must ne specified for all implementation.
  /// </remarks>
  [Serializable]
  public abstract class CfspFrontierSummaryDataRow : CYRETIXBusinessObject, IRdbEntity {
    #region Ctor

    /// <summary>
    /// Initializes a new instance of the <see cref="CfspFrontierSummaryDataRow" /> class using
    /// the specified pRowBuilder.
    /// </summary>
    /// <param name="pRowBuilder">The pRowBuilder.</param>
    protected CfspFrontierSummaryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    #endregion

    #region Properties

    /// <summary>
    /// Gets the strong typed version of the Table property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public new CfspFrontierSummaryDataTable TypedTable {
      get { return (CfspFrontierSummaryDataTable) base.Table; }
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(CfspFrontierSummaryDataTable);
    }    

    /// <summary>
    /// Gets the SqlWhereClause that used to load instance of this entity.
    /// </summary>
    /// <value>The SQL where clause.</value>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual string SqlWhereClause {
      get {return "";}
    }
    
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      get {return false;}
    }
    #endregion
    // properties for (d1:1..1:n) rel 'Account_CfspFrontierSummary'
  	
    /// <summary>
    /// Authorised Trader is optional
    /// </summary>
    [RelationProperty("Account_CfspFrontierSummary", QueryDirection.ParentQuery)]
    public virtual Account AuthorisedTrader {
      get {
        Account local;
        if (this.GetInterceptor<Account>
          ("AuthorisedTrader", () => this.GetAuthorisedTraderImpl(), out local))
          return local;
        return this.GetAuthorisedTraderImpl();
      }
      set {
        if (!this.SetInterceptor<Account>
          ("AuthorisedTrader", value, (v) => this.SetAuthorisedTraderImpl(v)))
          this.SetAuthorisedTraderImpl(value);
      }
    }
    
    private Account GetAuthorisedTraderImpl() {
      return this.GetParent<Account>(EntityRelations.Account_CfspFrontierSummary, this.PersistenceManager.DefaultQueryStrategy);
    }
    
    private void SetAuthorisedTraderImpl(Account value) {
      if (value == null)
        this.SetNull(this.AuthorisedTraderIDColumn);
      else
        this.SetColumnValue(this.AuthorisedTraderIDColumn, value, value.AccountIDColumn);
      this.OnPropertyChanged(new PropertyChangedEventArgs("AuthorisedTrader"));
    }
    // properties for (d2:1..1:n) rel 'Declaration_CfspFrontierSummary'
  	
    /// <summary>
    /// This is between a regular Consignment (with more than 1000kgs) and a Frontier.  NOT the FSD or ISD
    /// </summary>
    [RelationProperty("Declaration_CfspFrontierSummary", QueryDirection.ParentQuery)]
    public virtual Declaration FrontierDeclaration {
      get {
        Declaration local;
        if (this.GetInterceptor<Declaration>
          ("FrontierDeclaration", () => this.GetFrontierDeclarationImpl(), out local))
          return local;
        return this.GetFrontierDeclarationImpl();
      }
      set {
        if (!this.SetInterceptor<Declaration>
          ("FrontierDeclaration", value, (v) => this.SetFrontierDeclarationImpl(v)))
          this.SetFrontierDeclarationImpl(value);
      }
    }
    
    private Declaration GetFrontierDeclarationImpl() {
      return this.GetParent<Declaration>(EntityRelations.Declaration_CfspFrontierSummary, this.PersistenceManager.DefaultQueryStrategy);
    }
    
    private void SetFrontierDeclarationImpl(Declaration value) {
      if (value == null)
        this.SetNull(this.DeclarationIDColumn);
      else
        this.SetColumnValue(this.DeclarationIDColumn, value, value.DeclarationIDColumn);
      this.OnPropertyChanged(new PropertyChangedEventArgs("FrontierDeclaration"));
    }
    // properties for (d3:n..0:1) rel 'CfspFrontierSummary_CfspSupplementarySummary'
  	
    /// <summary>
    /// Contains a collection of CfspSupplementarySummary objects that share the mandatory FrontierDeclarationID (foreign key) of this CfspFrontierSummary object.
    /// </summary>
    [RelationProperty("CfspFrontierSummary_CfspSupplementarySummary", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<CfspSupplementarySummary> CfspSupplementarySummaries {
      get {
        ReadOnlyEntityList<CfspSupplementarySummary> local;
        if (this.GetInterceptor<ReadOnlyEntityList<CfspSupplementarySummary>>
          ("CfspSupplementarySummaries", () => this.GetCfspSupplementarySummariesImpl(), out local))
          return local;
        return this.GetCfspSupplementarySummariesImpl();
      }
    }
    
    private ReadOnlyEntityList<CfspSupplementarySummary> GetCfspSupplementarySummariesImpl() {
      return this.GetManagedChildren<CfspSupplementarySummary>(EntityRelations.CfspFrontierSummary_CfspSupplementarySummary);
    }
    // properties for (d4:n..0:1) rel 'Declaration_CfspFrontierSummary_1'
  	
    /// <summary>
    /// Optional - only set when the Frontier document has been Reported On (i.e. converted to an ISD which is eft on the server for supplementaries to eventually reference)
    /// </summary>
    [RelationProperty("Declaration_CfspFrontierSummary_1", QueryDirection.ParentQuery)]
    public virtual Declaration Declaration {
      get {
        Declaration local;
        if (this.GetInterceptor<Declaration>
          ("Declaration", () => this.GetDeclarationImpl(), out local))
          return local;
        return this.GetDeclarationImpl();
      }
      set {
        if (!this.SetInterceptor<Declaration>
          ("Declaration", value, (v) => this.SetDeclarationImpl(v)))
          this.SetDeclarationImpl(value);
      }
    }
    
    private Declaration GetDeclarationImpl() {
      return this.GetParent<Declaration>(EntityRelations.Declaration_CfspFrontierSummary_1, this.PersistenceManager.DefaultQueryStrategy);
    }
    
    private void SetDeclarationImpl(Declaration value) {
      if (value == null)
        this.SetNull(this.IsdDueReportedOnFsdIDColumn);
      else
        this.SetColumnValue(this.IsdDueReportedOnFsdIDColumn, value, value.DeclarationIDColumn);
      this.OnPropertyChanged(new PropertyChangedEventArgs("Declaration"));
    }

    /// <summary>
    /// Gets the column instance that correspond to the CfspFrontierSummaryID property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn CfspFrontierSummaryIDColumn {
      get { return this.TypedTable.CfspFrontierSummaryIDColumn; }
    }

    /// <summary>
    /// The unique primary key of this FrontierConsignment and matches all the Frontier document ids for Legacy support
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CfspFrontierSummaryID {
      get {
        System.Guid local;
        if (this.GetInterceptor<System.Guid>("CfspFrontierSummaryID", () => this.GetCfspFrontierSummaryIDImpl(), out local))
          return local;
        return this.GetCfspFrontierSummaryIDImpl();
      }
    }
    
    private System.Guid GetCfspFrontierSummaryIDImpl() {
      return (System.Guid)this.GetColumnValue(this.CfspFrontierSummaryIDColumn, typeof(System.Guid), false);
    }

    /// <summary>
    /// Gets the column instance that correspond to the DeclarationID property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn DeclarationIDColumn {
      get { return this.TypedTable.DeclarationIDColumn; }
    }

    /// <summary>
    /// Same value as CfspFrontierSummaryID
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid DeclarationID {
      get {
        System.Guid local;
        if (this.GetInterceptor<System.Guid>("DeclarationID", () => this.GetDeclarationIDImpl(), out local))
          return local;
        return this.GetDeclarationIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Guid>("DeclarationID", value, (v) => this.SetDeclarationIDImpl(v)))
          this.SetDeclarationIDImpl(value);
      }
    }
    
    private System.Guid GetDeclarationIDImpl() {
      return (System.Guid)this.GetColumnValue(this.DeclarationIDColumn, typeof(System.Guid), false);
    }
    
    private void SetDeclarationIDImpl(System.Guid value) {
      this.SetColumnValue(this.DeclarationIDColumn, value);
    }

    /// <summary>
    /// Gets the column instance that correspond to the AuthorisedTraderID property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn AuthorisedTraderIDColumn {
      get { return this.TypedTable.AuthorisedTraderIDColumn; }
    }

    /// <summary>
    /// If present, the actual trader (Sequoia Account Id) on this Frontier's ROTM or IDF
    /// 
    /// If you select the Frontier (i.e. mark it so that it can be reported on) then you must have this information
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid AuthorisedTraderID {
      get {
        System.Guid local;
        if (this.GetInterceptor<System.Guid>("AuthorisedTraderID", () => this.GetAuthorisedTraderIDImpl(), out local))
          return local;
        return this.GetAuthorisedTraderIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Guid>("AuthorisedTraderID", value, (v) => this.SetAuthorisedTraderIDImpl(v)))
          this.SetAuthorisedTraderIDImpl(value);
      }
    }
    
    private System.Guid GetAuthorisedTraderIDImpl() {
      return (System.Guid)this.GetColumnValue(this.AuthorisedTraderIDColumn, typeof(System.Guid), false);
    }
    
    private void SetAuthorisedTraderIDImpl(System.Guid value) {
      this.SetColumnValue(this.AuthorisedTraderIDColumn, value);
    }

    /// <summary>
    /// Gets the column instance that correspond to the IsdDueReportedOnFsdID property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn IsdDueReportedOnFsdIDColumn {
      get { return this.TypedTable.IsdDueReportedOnFsdIDColumn; }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> IsdDueReportedOnFsdID {
      get {
        System.Nullable<System.Guid> local;
        if (this.GetInterceptor<System.Nullable<System.Guid>>("IsdDueReportedOnFsdID", () => this.GetIsdDueReportedOnFsdIDImpl(), out local))
          return local;
        return this.GetIsdDueReportedOnFsdIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<System.Guid>>("IsdDueReportedOnFsdID", value, (v) => this.SetIsdDueReportedOnFsdIDImpl(v)))
          this.SetIsdDueReportedOnFsdIDImpl(value);
      }
    }
    
    private System.Nullable<System.Guid> GetIsdDueReportedOnFsdIDImpl() {
      return (System.Nullable<System.Guid>)this.GetColumnValue(this.IsdDueReportedOnFsdIDColumn, typeof(System.Guid), true);
    }
    
    private void SetIsdDueReportedOnFsdIDImpl(System.Nullable<System.Guid> value) {
      this.SetColumnValue(this.IsdDueReportedOnFsdIDColumn, value);
    }

    /// <summary>
    /// Gets the column instance that correspond to the TaxPointDate property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn TaxPointDateColumn {
      get { return this.TypedTable.TaxPointDateColumn; }
    }

    /// <summary>
    /// What date are the EU taxes due on this frontier?
    /// 
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> TaxPointDate {
      get {
        System.Nullable<System.DateTime> local;
        if (this.GetInterceptor<System.Nullable<System.DateTime>>("TaxPointDate", () => this.GetTaxPointDateImpl(), out local))
          return local;
        return this.GetTaxPointDateImpl();
      }
      set {
        if (!this.SetInterceptor<System.Nullable<System.DateTime>>("TaxPointDate", value, (v) => this.SetTaxPointDateImpl(v)))
          this.SetTaxPointDateImpl(value);
      }
    }
    
    private System.Nullable<System.DateTime> GetTaxPointDateImpl() {
      return (System.Nullable<System.DateTime>)this.GetColumnValue(this.TaxPointDateColumn, typeof(System.DateTime), true);
    }
    
    private void SetTaxPointDateImpl(System.Nullable<System.DateTime> value) {
      this.SetColumnValue(this.TaxPointDateColumn, value);
    }

    /// <summary>
    /// Gets the column instance that correspond to the RowVersion property.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn {
      get { return this.TypedTable.RowVersionColumn; }
    }

    [DBDataType(typeof(System.Int32))]
    public virtual int RowVersion {
      get {
        int local;
        if (this.GetInterceptor<int>("RowVersion", () => this.GetRowVersionImpl(), out local))
          return local;
        return this.GetRowVersionImpl();
      }
      set {
        if (!this.SetInterceptor<int>("RowVersion", value, (v) => this.SetRowVersionImpl(v)))
          this.SetRowVersionImpl(value);
      }
    }
    
    private int GetRowVersionImpl() {
      return (int)this.GetColumnValue(this.RowVersionColumn, typeof(int), false);
    }
    
    private void SetRowVersionImpl(int value) {
      this.SetColumnValue(this.RowVersionColumn, value);
    }
    #region EntityColumns
    /// <summary>
    /// Identifies the <see cref="CfspFrontierSummaryID"/> property. This field is read-only.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn CfspFrontierSummaryIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CfspFrontierSummary), "CfspFrontierSummaryID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Identifies the <see cref="DeclarationID"/> property. This field is required and read-write.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn DeclarationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CfspFrontierSummary), "DeclarationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Identifies the <see cref="AuthorisedTraderID"/> property. This field is required and read-write.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn AuthorisedTraderIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CfspFrontierSummary), "AuthorisedTraderID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Identifies the <see cref="IsdDueReportedOnFsdID"/> property. This field is read-write. This field may contain null values.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn IsdDueReportedOnFsdIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CfspFrontierSummary), "IsdDueReportedOnFsdID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Identifies the <see cref="TaxPointDate"/> property. This field may contain null values.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn TaxPointDateEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CfspFrontierSummary), "TaxPointDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Identifies the <see cref="RowVersion"/> property. This field is concurrency column, is required and read-write.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CfspFrontierSummary), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
}
