/*
 * Defines the abstract typed row for the report view of FSD declarations. Each column appears in
 * three forms: a read-only property, a static EntityColumn descriptor and a DataColumn accessor. A
 * property getter first offers the read to GetInterceptor, along with the property name and a
 * delegate to its private Impl reader. Only when the interceptor returns false does the getter
 * read the column itself. Each Impl reader gets its DataColumn through TypedTable, which casts the
 * row's owning table to FsdDeclarationReportViewDataTable, and then calls GetColumnValue with a
 * nullable flag that matches the property's type. No setters are declared, so this class only
 * reads values.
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
  #region FsdDeclarationReportView

  /// <summary>
  /// The class is abstract, so rows exist only as instances of a concrete subclass that passes a
  /// DataRowBuilder down this constructor chain.
  /// </summary>
  [System.Serializable]
  public abstract class FsdDeclarationReportViewDataRow : DeclarationBusinessObjectBase, IRdbEntity
  {
    #region Construction/Initialization
    /// <summary>
    /// Protected, so only derived row classes can call it; the builder is handed unchanged to
    /// DeclarationBusinessObjectBase.
    /// </summary>
    protected FsdDeclarationReportViewDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder)
    {
    }
    #endregion

    #region Data Table Access
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public new FsdDeclarationReportViewDataTable TypedTable
    {
      // Hides the base TypedTable with a typed version. The cast throws InvalidCastException if
      // the row is attached to a table of any other type, and every column accessor below goes
      // through this cast.
      get { return (FsdDeclarationReportViewDataTable)base.Table; }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType()
    {
      // Static and marked new, so it hides rather than overrides the base method; callers get this
      // table type only when the call is bound to this class or a subclass.
      return typeof(FsdDeclarationReportViewDataTable);
    }
    #endregion

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.String SqlWhereClause { get { return ""; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Boolean ForceSqlDistinct { get { return false; } }

    #region SupplementaryDeclarationID
    /// <summary>
    /// Static descriptor shared by all rows. The first boolean matches the property's nullability:
    /// false here, in line with the non-nullable Guid getter. Among this row's descriptors, the
    /// second boolean is set only on this column.
    /// </summary>
    public static readonly EntityColumn SupplementaryDeclarationIDEntityColumn = new EntityColumn(typeof(FsdDeclarationReportView), "SupplementaryDeclarationID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn SupplementaryDeclarationIDColumn
    {
      // Delegates to the table's column property on every call; the row keeps no copy of the
      // DataColumn.
      get { return this.TypedTable.SupplementaryDeclarationIDColumn; }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid SupplementaryDeclarationID
    {
      get
      {
        System.Guid _val_;
        // Passes GetInterceptor the property name and a delegate to the private reader. A true
        // result means _val_ holds the value to return as is; false falls through to a direct
        // column read.
        if (GetInterceptor("SupplementaryDeclarationID", new PropertyGetterCore<System.Guid>(GetSupplementaryDeclarationIDImpl), out _val_))
        {
          return _val_;
        }

        return GetSupplementaryDeclarationIDImpl();
      }
    }

    private System.Guid GetSupplementaryDeclarationIDImpl()
    {
      System.Guid _val_;
      // Passes false as the nullable flag and unboxes to a non-nullable Guid. If GetColumnValue
      // returned null, this unboxing cast would throw NullReferenceException, so the reader
      // assumes the column always holds a value.
      _val_ = (System.Guid)GetColumnValue(this.SupplementaryDeclarationIDColumn, typeof(System.Guid), false);
      return _val_;
    }
    #endregion
    #region DeclarationType
    /// <summary>
    /// Nullable flag false, as for the key column, although the property type is a string that can
    /// still hold null.
    /// </summary>
    public static readonly EntityColumn DeclarationTypeEntityColumn = new EntityColumn(typeof(FsdDeclarationReportView), "DeclarationType", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn DeclarationTypeColumn
    {
      get { return this.TypedTable.DeclarationTypeColumn; }
    }

    /// <summary>
    /// The attribute records a 3-character limit; neither the getter nor anything else in this
    /// class checks the length.
    /// </summary>
    [MaxTextLength(3)]
    [DBDataType(typeof(System.String))]
    public virtual System.String DeclarationType
    {
      get
      {
        System.String _val_;
        if (GetInterceptor("DeclarationType", new PropertyGetterCore<System.String>(GetDeclarationTypeImpl), out _val_))
        {
          return _val_;
        }

        return GetDeclarationTypeImpl();
      }
    }

    private System.String GetDeclarationTypeImpl()
    {
      System.String _val_;
      // Casting object to string does not throw on null, so a null returned here reaches the
      // caller unchanged even though the nullable flag is false.
      _val_ = (System.String)GetColumnValue(this.DeclarationTypeColumn, typeof(System.String), false);
      return _val_;
    }
    #endregion
    #region FsdDeclarationID
    /// <summary>
    /// First flag true, matching the Nullable&lt;Guid&gt; property and the true flag its reader
    /// passes to GetColumnValue.
    /// </summary>
    public static readonly EntityColumn FsdDeclarationIDEntityColumn = new EntityColumn(typeof(FsdDeclarationReportView), "FsdDeclarationID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn FsdDeclarationIDColumn
    {
      get { return this.TypedTable.FsdDeclarationIDColumn; }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Nullable<System.Guid> FsdDeclarationID
    {
      get
      {
        System.Nullable<System.Guid> _val_;
        if (GetInterceptor("FsdDeclarationID", new PropertyGetterCore<System.Nullable<System.Guid>>(GetFsdDeclarationIDImpl), out _val_))
        {
          return _val_;
        }

        return GetFsdDeclarationIDImpl();
      }
    }

    private System.Nullable<System.Guid> GetFsdDeclarationIDImpl()
    {
      System.Nullable<System.Guid> _val_;
      // GetColumnValue receives the underlying Guid type with the nullable flag set. The cast to
      // Nullable<Guid> accepts either a boxed Guid or null, so a null comes back as a value with
      // HasValue false rather than throwing.
      _val_ = (System.Nullable<System.Guid>)GetColumnValue(this.FsdDeclarationIDColumn, typeof(System.Guid), true);
      return _val_;
    }
    #endregion
    #region TaxPoint
    /// <summary>
    /// TaxPoint, EntryTime and AcceptanceTime follow the same nullable DateTime pattern and differ
    /// only in their name strings and columns. A mistyped name string passed to GetInterceptor
    /// would not be caught by the compiler.
    /// </summary>
    public static readonly EntityColumn TaxPointEntityColumn = new EntityColumn(typeof(FsdDeclarationReportView), "TaxPoint", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn TaxPointColumn
    {
      get { return this.TypedTable.TaxPointColumn; }
    }

    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> TaxPoint
    {
      get
      {
        System.Nullable<System.DateTime> _val_;
        // Same interceptor-first order as the other getters; the string must match the property
        // for the interceptor to see the right name.
        if (GetInterceptor("TaxPoint", new PropertyGetterCore<System.Nullable<System.DateTime>>(GetTaxPointImpl), out _val_))
        {
          return _val_;
        }

        return GetTaxPointImpl();
      }
    }

    private System.Nullable<System.DateTime> GetTaxPointImpl()
    {
      System.Nullable<System.DateTime> _val_;
      // A boxed DateTime or null both convert here: a null from GetColumnValue yields a TaxPoint
      // whose HasValue is false.
      _val_ = (System.Nullable<System.DateTime>)GetColumnValue(this.TaxPointColumn, typeof(System.DateTime), true);
      return _val_;
    }
    #endregion
    #region EntryTime
    public static readonly EntityColumn EntryTimeEntityColumn = new EntityColumn(typeof(FsdDeclarationReportView), "EntryTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn EntryTimeColumn
    {
      get { return this.TypedTable.EntryTimeColumn; }
    }

    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> EntryTime
    {
      get
      {
        System.Nullable<System.DateTime> _val_;
        // Interceptor consulted before the column, exactly as for TaxPoint.
        if (GetInterceptor("EntryTime", new PropertyGetterCore<System.Nullable<System.DateTime>>(GetEntryTimeImpl), out _val_))
        {
          return _val_;
        }

        return GetEntryTimeImpl();
      }
    }

    private System.Nullable<System.DateTime> GetEntryTimeImpl()
    {
      System.Nullable<System.DateTime> _val_;
      // Nullable flag true, so a null column value becomes an empty Nullable<DateTime>.
      _val_ = (System.Nullable<System.DateTime>)GetColumnValue(this.EntryTimeColumn, typeof(System.DateTime), true);
      return _val_;
    }
    #endregion
    #region AcceptanceTime
    public static readonly EntityColumn AcceptanceTimeEntityColumn = new EntityColumn(typeof(FsdDeclarationReportView), "AcceptanceTime", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn AcceptanceTimeColumn
    {
      get { return this.TypedTable.AcceptanceTimeColumn; }
    }

    [DBDataType(typeof(System.DateTime))]
    public virtual System.Nullable<System.DateTime> AcceptanceTime
    {
      get
      {
        System.Nullable<System.DateTime> _val_;
        // Same pattern again: an interceptor value wins, otherwise the column is read.
        if (GetInterceptor("AcceptanceTime", new PropertyGetterCore<System.Nullable<System.DateTime>>(GetAcceptanceTimeImpl), out _val_))
        {
          return _val_;
        }

        return GetAcceptanceTimeImpl();
      }
    }

    private System.Nullable<System.DateTime> GetAcceptanceTimeImpl()
    {
      System.Nullable<System.DateTime> _val_;
      // Converts null to an empty Nullable<DateTime> in the same way as the two readers above.
      _val_ = (System.Nullable<System.DateTime>)GetColumnValue(this.AcceptanceTimeColumn, typeof(System.DateTime), true);
      return _val_;
    }
    #endregion
    #region EpuNumber
    /// <summary>
    /// EpuNumber, EntryNumber, DeclarationUcr, DeclarationUcrPart and JobReference are nullable
    /// strings. Each descriptor sets the first flag, and each reader passes true to GetColumnValue.
    /// </summary>
    public static readonly EntityColumn EpuNumberEntityColumn = new EntityColumn(typeof(FsdDeclarationReportView), "EpuNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn EpuNumberColumn
    {
      get { return this.TypedTable.EpuNumberColumn; }
    }

    /// <summary>
    /// The 4-character limit is metadata only; the getter does not truncate, so a longer stored
    /// value would still be returned whole.
    /// </summary>
    [MaxTextLength(4)]
    [DBDataType(typeof(System.String))]
    public virtual System.String EpuNumber
    {
      get
      {
        System.String _val_;
        if (GetInterceptor("EpuNumber", new PropertyGetterCore<System.String>(GetEpuNumberImpl), out _val_))
        {
          return _val_;
        }

        return GetEpuNumberImpl();
      }
    }

    private System.String GetEpuNumberImpl()
    {
      System.String _val_;
      // Nullable flag true; a null from the column is returned as a null string.
      _val_ = (System.String)GetColumnValue(this.EpuNumberColumn, typeof(System.String), true);
      return _val_;
    }
    #endregion
    #region EntryNumber
    public static readonly EntityColumn EntryNumberEntityColumn = new EntityColumn(typeof(FsdDeclarationReportView), "EntryNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn EntryNumberColumn
    {
      get { return this.TypedTable.EntryNumberColumn; }
    }

    /// <summary>
    /// 7-character limit, carried by the attribute only.
    /// </summary>
    [MaxTextLength(7)]
    [DBDataType(typeof(System.String))]
    public virtual System.String EntryNumber
    {
      get
      {
        System.String _val_;
        if (GetInterceptor("EntryNumber", new PropertyGetterCore<System.String>(GetEntryNumberImpl), out _val_))
        {
          return _val_;
        }

        return GetEntryNumberImpl();
      }
    }

    private System.String GetEntryNumberImpl()
    {
      System.String _val_;
      _val_ = (System.String)GetColumnValue(this.EntryNumberColumn, typeof(System.String), true);
      return _val_;
    }
    #endregion
    #region DeclarationUcr
    public static readonly EntityColumn DeclarationUcrEntityColumn = new EntityColumn(typeof(FsdDeclarationReportView), "DeclarationUcr", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn DeclarationUcrColumn
    {
      get { return this.TypedTable.DeclarationUcrColumn; }
    }

    /// <summary>
    /// Largest limit in this row at 35 characters; as elsewhere, the getter does not enforce it.
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof(System.String))]
    public virtual System.String DeclarationUcr
    {
      get
      {
        System.String _val_;
        if (GetInterceptor("DeclarationUcr", new PropertyGetterCore<System.String>(GetDeclarationUcrImpl), out _val_))
        {
          return _val_;
        }

        return GetDeclarationUcrImpl();
      }
    }

    private System.String GetDeclarationUcrImpl()
    {
      System.String _val_;
      _val_ = (System.String)GetColumnValue(this.DeclarationUcrColumn, typeof(System.String), true);
      return _val_;
    }
    #endregion
    #region DeclarationUcrPart
    public static readonly EntityColumn DeclarationUcrPartEntityColumn = new EntityColumn(typeof(FsdDeclarationReportView), "DeclarationUcrPart", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn DeclarationUcrPartColumn
    {
      get { return this.TypedTable.DeclarationUcrPartColumn; }
    }

    /// <summary>
    /// 4-character limit, the same as EpuNumber.
    /// </summary>
    [MaxTextLength(4)]
    [DBDataType(typeof(System.String))]
    public virtual System.String DeclarationUcrPart
    {
      get
      {
        System.String _val_;
        if (GetInterceptor("DeclarationUcrPart", new PropertyGetterCore<System.String>(GetDeclarationUcrPartImpl), out _val_))
        {
          return _val_;
        }

        return GetDeclarationUcrPartImpl();
      }
    }

    private System.String GetDeclarationUcrPartImpl()
    {
      System.String _val_;
      _val_ = (System.String)GetColumnValue(this.DeclarationUcrPartColumn, typeof(System.String), true);
      return _val_;
    }
    #endregion
    #region JobReference
    public static readonly EntityColumn JobReferenceEntityColumn = new EntityColumn(typeof(FsdDeclarationReportView), "JobReference", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);

    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn JobReferenceColumn
    {
      get { return this.TypedTable.JobReferenceColumn; }
    }

    /// <summary>
    /// 18-character limit, recorded by the attribute and not checked by the getter.
    /// </summary>
    [MaxTextLength(18)]
    [DBDataType(typeof(System.String))]
    public virtual System.String JobReference
    {
      get
      {
        System.String _val_;
        if (GetInterceptor("JobReference", new PropertyGetterCore<System.String>(GetJobReferenceImpl), out _val_))
        {
          return _val_;
        }

        return GetJobReferenceImpl();
      }
    }

    private System.String GetJobReferenceImpl()
    {
      System.String _val_;
      // Nullable flag true, so a null from the column is returned to the caller as a null string.
      _val_ = (System.String)GetColumnValue(this.JobReferenceColumn, typeof(System.String), true);
      return _val_;
    }
    #endregion

    #region Aggregate properties
    #endregion
  }
  #endregion
}
