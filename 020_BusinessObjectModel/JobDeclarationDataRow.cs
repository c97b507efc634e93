/*
 * Gives each job-declaration row typed access to its columns and to its two parents, Declaration
 * and JobHeader. Every getter first asks GetInterceptor and returns its value when it reports
 * true; otherwise the private Impl method reads the column or resolves the parent through its
 * relation. Setters call SetInterceptor first and fall back to the Impl overload only when it
 * returns false. All columns are reached through TypedTable, and JobDeclarationDataTable builds
 * its rows as JobDeclaration, so the cast holds for rows created by that table.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {

  using System;
  using System.Data;
  using System.ComponentModel;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;
  [Serializable]
  public abstract class JobDeclarationDataRow : CYRETIXBusinessObject, IRdbEntity {
    /// <summary>
    /// Protected; the builder passes straight to the base row, and JobDeclaration forwards its own
    /// builder here.
    /// </summary>
    protected JobDeclarationDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    #region Typed DataTable accessors

    [BindingBrowsable(false)] // Do not show typed table in binding scenarios.
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public JobDeclarationDataTable TypedTable {
      get {
        // A direct cast, so this throws InvalidCastException for a row held by any other table
        // type. Every Column accessor in this class depends on it.
        return (JobDeclarationDataTable)Table;
      }
    }

    /// <summary>
    /// INTERNAL use only. May be deprecated in future versions.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(JobDeclarationDataTable);
    }
    /// <summary>
    /// INTERNAL use only. May be deprecated in future versions.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual string SqlWhereClause { get {return "";}}
    /// <summary>
    /// INTERNAL use only. May be deprecated in future versions.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct { get {return false;}}
    #endregion

    #region Navigation Properties

    [RelationProperty("Declaration_JobDeclaration", QueryDirection.ParentQuery)]
    public virtual Declaration Declaration {
      get {
        Declaration entity;
        // If the interceptor declines, the parent is loaded through the Declaration_JobDeclaration
        // relation with the persistence manager's default query strategy.
        if (GetInterceptor<Declaration>("Declaration", DeclarationImpl, out entity)) return entity;
        return DeclarationImpl();
      }
      set {
        if (!SetInterceptor<Declaration>("Declaration", value, DeclarationImpl)) DeclarationImpl(value);
      }
    }

    private Declaration DeclarationImpl() {
      return GetParent<Declaration>(EntityRelations.Declaration_JobDeclaration, PersistenceManager.DefaultQueryStrategy);
    }
    private void DeclarationImpl(Declaration value) {
      // A null declaration clears DeclarationIDColumn; otherwise the declaration and its
      // DeclarationIDColumn are handed to SetColumnValue. PropertyChanged for "Declaration" fires
      // in both cases. JobDeclaration.Create and Delete both go through this property.
      if (value == null) SetNull(DeclarationIDColumn);
      else SetColumnValue(DeclarationIDColumn, value, value.DeclarationIDColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Declaration"));
    }

    [RelationProperty("JobHeader_JobDeclaration", QueryDirection.ParentQuery)]
    public virtual JobHeader JobHeader {
      get {
        JobHeader entity;
        if (GetInterceptor<JobHeader>("JobHeader", JobHeaderImpl, out entity)) return entity;
        return JobHeaderImpl();
      }
      set {
        if (!SetInterceptor<JobHeader>("JobHeader", value, JobHeaderImpl)) JobHeaderImpl(value);
      }
    }

    private JobHeader JobHeaderImpl() {
      return GetParent<JobHeader>(EntityRelations.JobHeader_JobDeclaration, PersistenceManager.DefaultQueryStrategy);
    }
    private void JobHeaderImpl(JobHeader value) {
      // Mirrors the Declaration setter for JobHeaderIDColumn: a null value clears the key, a
      // parent passes its JobHeaderIDColumn as the source, and PropertyChanged for "JobHeader" is
      // always raised.
      if (value == null) SetNull(JobHeaderIDColumn);
      else SetColumnValue(JobHeaderIDColumn, value, value.JobHeaderIDColumn);
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("JobHeader"));
    }

    #endregion

    #region JobDeclarationID methods
    /// <summary>
    /// INTERNAL use only. May be deprecated in future versions.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn JobDeclarationIDColumn {
      get {return TypedTable.JobDeclarationIDColumn;} 
    }

    [DBDataType(typeof(Guid))]
    public virtual System.Guid JobDeclarationID {
      get {
        System.Guid value;
        // This property has no setter, unlike the other three columns, so JobDeclarationID can
        // only be read through this row type.
        if (GetInterceptor<System.Guid>("JobDeclarationID", JobDeclarationIDImpl, out value)) return value;
        return JobDeclarationIDImpl(); 
      }
    }
    private System.Guid JobDeclarationIDImpl() {
      return (System.Guid)GetColumnValue(JobDeclarationIDColumn, typeof(System.Guid), false);
    }
    #endregion
    #region JobHeaderID methods
    /// <summary>
    /// INTERNAL use only. May be deprecated in future versions.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn JobHeaderIDColumn {
      get {return TypedTable.JobHeaderIDColumn;} 
    }

    [DBDataType(typeof(Guid))]
    public virtual System.Guid JobHeaderID {
      get {
        System.Guid value;
        if (GetInterceptor<System.Guid>("JobHeaderID", JobHeaderIDImpl, out value)) return value;
        return JobHeaderIDImpl(); 
      }
      set {
        // Writes the same column as the JobHeader navigation setter but raises no PropertyChanged
        // from this class, so bound views watching "JobHeader" are not told about this change.
        if (!SetInterceptor<System.Guid>("JobHeaderID", value, JobHeaderIDImpl)) JobHeaderIDImpl(value);
      }
    }
    private System.Guid JobHeaderIDImpl() {
      return (System.Guid)GetColumnValue(JobHeaderIDColumn, typeof(System.Guid), false);
    }
    private void JobHeaderIDImpl(System.Guid value) {
      SetColumnValue(JobHeaderIDColumn, value);
    }
    #endregion
    #region DeclarationID methods
    /// <summary>
    /// INTERNAL use only. May be deprecated in future versions.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn DeclarationIDColumn {
      get {return TypedTable.DeclarationIDColumn;} 
    }

    [DBDataType(typeof(Guid))]
    public virtual System.Guid DeclarationID {
      get {
        System.Guid value;
        if (GetInterceptor<System.Guid>("DeclarationID", DeclarationIDImpl, out value)) return value;
        return DeclarationIDImpl(); 
      }
      set {
        // Writes the column the Declaration navigation setter also fills. Assigning both changes
        // the same key, and the later assignment wins.
        if (!SetInterceptor<System.Guid>("DeclarationID", value, DeclarationIDImpl)) DeclarationIDImpl(value);
      }
    }
    private System.Guid DeclarationIDImpl() {
      return (System.Guid)GetColumnValue(DeclarationIDColumn, typeof(System.Guid), false);
    }
    private void DeclarationIDImpl(System.Guid value) {
      SetColumnValue(DeclarationIDColumn, value);
    }
    #endregion
    #region IsDeleted methods
    /// <summary>
    /// INTERNAL use only. May be deprecated in future versions.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsDeletedColumn {
      get {return TypedTable.IsDeletedColumn;} 
    }

    [DBDataType(typeof(bool))]
    public virtual bool IsDeleted {
      get {
        bool value;
        if (GetInterceptor<bool>("IsDeleted", IsDeletedImpl, out value)) return value;
        return IsDeletedImpl(); 
      }
      set {
        // JobDeclaration.Delete sets this flag instead of removing the row. Setting it here
        // directly skips that method's update of the declaration's ModifiedOn.
        if (!SetInterceptor<bool>("IsDeleted", value, IsDeletedImpl)) IsDeletedImpl(value);
      }
    }
    private bool IsDeletedImpl() {
      return (bool)GetColumnValue(IsDeletedColumn, typeof(bool), false);
    }
    private void IsDeletedImpl(bool value) {
      SetColumnValue(IsDeletedColumn, value);
    }
    #endregion
    #region Static EntityColumn Fields
/// <summary>
/// Static descriptors for the JobDeclaration entity, giving each column's name and CLR type. The
/// second boolean flag is true only for JobDeclarationID, the one column with no setter.
/// </summary>
public static readonly EntityColumn JobDeclarationIDEntityColumn = new EntityColumn(typeof(JobDeclaration), "JobDeclarationID", typeof(System.Guid), false, true, false,
                    DataSourceAccessType.ReadWrite);
public static readonly EntityColumn JobHeaderIDEntityColumn = new EntityColumn(typeof(JobDeclaration), "JobHeaderID", typeof(System.Guid), false, false, false,
                    DataSourceAccessType.ReadWrite);
public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(JobDeclaration), "DeclarationID", typeof(System.Guid), false, false, false,
                    DataSourceAccessType.ReadWrite);
public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(JobDeclaration), "IsDeleted", typeof(bool), false, false, false,
                    DataSourceAccessType.ReadWrite);
    #endregion
  }
}
