/*
 * Defines the abstract typed row for the declaration view, exposing four columns as properties
 * that read through FsdDeclarationViewDataTable's cached column accessors. Each getter asks
 * GetInterceptor first and falls back to GetColumnValue. BranchReference alone also has a setter,
 * which asks SetInterceptor before writing with SetColumnValue. The sealed FsdDeclarationView is
 * the concrete type that the table instantiates from this class.
 */
using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using CYRETIX.Sequoia.DataProviders;
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
  #region FsdDeclarationView

  [System.Serializable]
  public abstract class FsdDeclarationViewDataRow : DeclarationBusinessObjectBase, IRdbEntity
  {
    #region Construction/Initialization
    /// <summary>
    /// Protected, so only subclasses such as FsdDeclarationView construct it; the builder passes
    /// straight to the base.
    /// </summary>
    protected FsdDeclarationViewDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
    {
    }
    #endregion

    #region Data Table Access
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public new FsdDeclarationViewDataTable TypedTable
    {
      // Throws InvalidCastException unless the row's table is an FsdDeclarationViewDataTable,
      // whose NewRowFromBuilder creates these rows.
      get { return (FsdDeclarationViewDataTable)base.Table; }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType()
    {
      // Static and new, so it hides the base method only for calls bound to this class name.
      return typeof(FsdDeclarationViewDataTable);
    }
    #endregion

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.String SqlWhereClause { get { return ""; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Boolean ForceSqlDistinct { get { return false; } }

    #region DeclarationID
    /// <summary>
    /// Every descriptor in this view uses DataSourceAccessType.Read, BranchReference included. The
    /// second boolean is set only on DeclarationID, the one non-nullable property.
    /// </summary>
    public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(FsdDeclarationView), "DeclarationID", typeof(System.Guid), false, true, false, DataSourceAccessType.Read);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn DeclarationIDColumn
    {
      // Resolves through the table's lazily cached DeclarationIDColumn, so after the first lookup
      // this is a field read on the table.
      get { return this.TypedTable.DeclarationIDColumn; }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid DeclarationID
    {
      get
      {
        System.Guid _val_;
        if (GetInterceptor("DeclarationID", new PropertyGetterCore<System.Guid>(GetDeclarationIDImpl), out _val_))
        {
          return _val_;
        }

        return GetDeclarationIDImpl();
      }
    }

    private System.Guid GetDeclarationIDImpl()
    {
      System.Guid _val_;
      // Non-nullable unboxing: a null from GetColumnValue would throw NullReferenceException here.
      _val_ = (System.Guid)GetColumnValue(this.DeclarationIDColumn, typeof(System.Guid), false);
      return _val_;
    }
    #endregion
    #region AuthorisedTraderID
    public static readonly EntityColumn AuthorisedTraderIDEntityColumn = new EntityColumn(typeof(FsdDeclarationView), "AuthorisedTraderID", typeof(System.Guid), true, false, false, DataSourceAccessType.Read);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn AuthorisedTraderIDColumn
    {
      get { return this.TypedTable.AuthorisedTraderIDColumn; }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> AuthorisedTraderID
    {
      get
      {
        System.Nullable<System.Guid> _val_;
        if (GetInterceptor("AuthorisedTraderID", new PropertyGetterCore<System.Nullable<System.Guid>>(GetAuthorisedTraderIDImpl), out _val_))
        {
          return _val_;
        }

        return GetAuthorisedTraderIDImpl();
      }
    }

    private System.Nullable<System.Guid> GetAuthorisedTraderIDImpl()
    {
      System.Nullable<System.Guid> _val_;
      // Nullable flag true with the Guid element type; null converts to a Nullable<Guid> without a
      // value.
      _val_ = (System.Nullable<System.Guid>)GetColumnValue(this.AuthorisedTraderIDColumn, typeof(System.Guid), true);
      return _val_;
    }
    #endregion
    #region ReportingPeriod
    public static readonly EntityColumn ReportingPeriodEntityColumn = new EntityColumn(typeof(FsdDeclarationView), "ReportingPeriod", typeof(System.DateTime), true, false, false, DataSourceAccessType.Read);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn ReportingPeriodColumn
    {
      get { return this.TypedTable.ReportingPeriodColumn; }
    }

    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> ReportingPeriod
    {
      get
      {
        System.Nullable<System.DateTime> _val_;
        if (GetInterceptor("ReportingPeriod", new PropertyGetterCore<System.Nullable<System.DateTime>>(GetReportingPeriodImpl), out _val_))
        {
          return _val_;
        }

        return GetReportingPeriodImpl();
      }
    }

    private System.Nullable<System.DateTime> GetReportingPeriodImpl()
    {
      System.Nullable<System.DateTime> _val_;
      // Same nullable conversion, applied to ReportingPeriod's DateTime.
      _val_ = (System.Nullable<System.DateTime>)GetColumnValue(this.ReportingPeriodColumn, typeof(System.DateTime), true);
      return _val_;
    }
    #endregion
    #region BranchReference
    public static readonly EntityColumn BranchReferenceEntityColumn = new EntityColumn(typeof(FsdDeclarationView), "BranchReference", typeof(System.String), true, false, false, DataSourceAccessType.Read);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn BranchReferenceColumn
    {
      get { return this.TypedTable.BranchReferenceColumn; }
    }

    /// <summary>
    /// The attribute records a 70-character limit. Neither the setter nor SetBranchReferenceImpl
    /// checks it, so a longer string is passed to SetColumnValue as is.
    /// </summary>
    [MaxTextLength(70)]
    [DBDataType(typeof(System.String))]
    public virtual System.String BranchReference
    {
      get
      {
        System.String _val_;
        if (GetInterceptor("BranchReference", new PropertyGetterCore<System.String>(GetBranchReferenceImpl), out _val_))
        {
          return _val_;
        }

        return GetBranchReferenceImpl();
      }
      set
      {
        // SetInterceptor receives the name, the new value and a delegate to the private writer.
        // True means it has handled the assignment and the direct write is skipped; false falls
        // through to SetBranchReferenceImpl.
        if (this.SetInterceptor("BranchReference", value, new PropertySetterCore<System.String>(SetBranchReferenceImpl)))
        {
          return;
        }
        SetBranchReferenceImpl(value);
      }
    }

    private System.String GetBranchReferenceImpl()
    {
      System.String _val_;
      _val_ = (System.String)GetColumnValue(this.BranchReferenceColumn, typeof(System.String), true);
      return _val_;
    }

    private void SetBranchReferenceImpl(System.String value)
    {
      // Writes to the same DataColumn that GetBranchReferenceImpl reads, resolved through
      // TypedTable.
      this.SetColumnValue(this.BranchReferenceColumn, value);
    }
    #endregion

    #region Aggregate properties
    #endregion
  }
  #endregion
}
