using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.SecurityObjectModel;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  /// <summary>
  /// Description: Functions associated with a badge type.
  /// <para>
  /// Abstract entity class of <b>BadgeTypeFunctions</b>.
  /// </para>
  /// </summary>
  [System.Serializable]
  public abstract class BadgeTypeFunctionsDataRow : CyretixBusinessObject, IRdbEntity{

    protected BadgeTypeFunctionsDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    /// <summary>
    /// Typed table to which this row belongs.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public new BadgeTypeFunctionsDataTable TypedTable {
      get { return (BadgeTypeFunctionsDataTable) base.Table; }
    }

    /// <summary>
    /// Retrieves type-specific table information.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    new public static System.Type GetTableType() {
        return typeof(BadgeTypeFunctionsDataTable);
    }

    #region SqlWhereClause
    /// <summary>
    /// Retrieves type-specific where clause to be used for queries.  If blank, no
    /// where clause is used.
    /// <para>
    ///  Sample format "LastFirstName = 'Smith, John'".
    /// </para>
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }
    #endregion

    #region SqlDistinct
    /// <summary>
    /// Retrieves type-specific information whether the sql query should use a <c>DISTINCT</c> when querying the database.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }
    #endregion


    #region Relationship Properties

    #region BadgeFunctions

    /// <summary>
    /// This is the parent BadgeFunctions associated with this BadgeTypeFunctions via the BadgeFunctionsID <br/><b>Foreign Key to BadgeFunctions BadgeFunctionsID</b>
    /// </summary>
    [FensaFen.Persistence.RelationProperty("BadgeFunctions_BadgeTypeFunctions", QueryDirection.ParentQuery)]
    public virtual BadgeFunctions BadgeFunctions {
      get {
        BadgeFunctions value;
        if (this.GetInterceptor<BadgeFunctions>("BadgeFunctions", new PropertyGetterCore<BadgeFunctions>(GetBadgeFunctionsImpl), out value)) {
          return value;
        }
        return GetBadgeFunctionsImpl();
      }
      set {
        if (!this.SetInterceptor<BadgeFunctions>("BadgeFunctions", value, new PropertySetterCore<BadgeFunctions>(SetBadgeFunctionsImpl))) {
          SetBadgeFunctionsImpl(value);
        }
      }
    }

    private BadgeFunctions GetBadgeFunctionsImpl() {
      BadgeFunctions value = this.GetParent<BadgeFunctions>(EntityRelations.BadgeFunctions_BadgeTypeFunctions,  this.PersistenceManager.DefaultQueryStrategy);
      return value;
    }

    private void SetBadgeFunctionsImpl(BadgeFunctions value) {
      if (value == null) {
        this.SetNull(this.BadgeFunctionsIDColumn);
      } else {
        SetColumnValue(this.BadgeFunctionsIDColumn, value, value.BadgeFunctionsIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("BadgeFunctions"));
    }


    #endregion

    #region BadgeType

    /// <summary>
    /// This is the parent BadgeType associated with this BadgeTypeFunctions via the BadgeTypeID <br/><b>Foreign Key to BadgeType BadgeTypeID</b>
    /// </summary>
    [FensaFen.Persistence.RelationProperty("BadgeType_BadgeTypeFunctions", QueryDirection.ParentQuery)]
    public virtual BadgeType BadgeType {
      get {
        BadgeType value;
        if (this.GetInterceptor<BadgeType>("BadgeType", new PropertyGetterCore<BadgeType>(GetBadgeTypeImpl), out value)) {
          return value;
        }
        return GetBadgeTypeImpl();
      }
      set {
        if (!this.SetInterceptor<BadgeType>("BadgeType", value, new PropertySetterCore<BadgeType>(SetBadgeTypeImpl))) {
          SetBadgeTypeImpl(value);
        }
      }
    }

    private BadgeType GetBadgeTypeImpl() {
      BadgeType value = this.GetParent<BadgeType>(EntityRelations.BadgeType_BadgeTypeFunctions,  this.PersistenceManager.DefaultQueryStrategy);
      return value;
    }

    private void SetBadgeTypeImpl(BadgeType value) {
      if (value == null) {
        this.SetNull(this.BadgeTypeIDColumn);
      } else {
        SetColumnValue(this.BadgeTypeIDColumn, value, value.BadgeTypeIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("BadgeType"));
    }


    #endregion

    #endregion

    #region Entity Columns

    /// <summary>
    /// DataColumn for table: TypedTable, property: BadgeTypeFunctionsID
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    new public virtual DataColumn BadgeTypeFunctionsIDColumn {
      get { return TypedTable.BadgeTypeFunctionsIDColumn; }
    }

    #region BadgeTypeFunctionsID

    /// <summary>
    /// Strongly typed accessor: BadgeTypeFunctionsID of type System.Guid.  
    /// <para>
    /// Primary key
    /// </para>
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid BadgeTypeFunctionsID {
      get {
        System.Guid value;
        if (this.GetInterceptor<System.Guid>("BadgeTypeFunctionsID", new PropertyGetterCore<System.Guid>(GetBadgeTypeFunctionsIDImpl), out value)) {
          return value;
        }
        return GetBadgeTypeFunctionsIDImpl();
      }
    }

    private System.Guid GetBadgeTypeFunctionsIDImpl() {
      return (System.Guid)GetColumnValue(this.BadgeTypeFunctionsIDColumn, typeof(System.Guid), false);
    }

    #endregion

    #region OidEntityColumn

    /// <summary>
    /// EntityColumn for: BadgeTypeFunctionsID
    /// </summary>
    public new static readonly EntityColumn BadgeTypeFunctionsIDEntityColumn = new EntityColumn(
        typeof(BadgeTypeFunctions),
        "BadgeTypeFunctionsID",
        typeof(System.Guid),
        false,true,false,DataSourceAccessType.ReadWrite);
    #endregion

    /// <summary>
    /// DataColumn for table: TypedTable, property: BadgeTypeID
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn BadgeTypeIDColumn {
      get { return TypedTable.BadgeTypeIDColumn; }
    }

    #region BadgeTypeID

    /// <summary>
    /// Strongly typed accessor: BadgeTypeID of type System.Guid.  
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid BadgeTypeID {
      get {
        System.Guid value;
        if (this.GetInterceptor<System.Guid>("BadgeTypeID", new PropertyGetterCore<System.Guid>(GetBadgeTypeIDImpl), out value)) {
          return value;
        }
        return GetBadgeTypeIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Guid>("BadgeTypeID", value, new PropertySetterCore<System.Guid>(SetBadgeTypeIDImpl))) {
          SetBadgeTypeIDImpl(value);
        }
      }
    }

    private System.Guid GetBadgeTypeIDImpl() {
      return (System.Guid)GetColumnValue(this.BadgeTypeIDColumn, typeof(System.Guid), false);
    }

    private void SetBadgeTypeIDImpl(System.Guid value) {
      this.SetColumnValue(BadgeTypeIDColumn, value);
    }

    #endregion

    #region BadgeTypeIDEntityColumn

    /// <summary>
    /// EntityColumn for: BadgeTypeID
    /// </summary>
    public static readonly EntityColumn BadgeTypeIDEntityColumn = new EntityColumn(
        typeof(BadgeTypeFunctions),
        "BadgeTypeID",
        typeof(System.Guid),
        false,false,false,DataSourceAccessType.ReadWrite);
    #endregion

    /// <summary>
    /// DataColumn for table: TypedTable, property: BadgeFunctionsID
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn BadgeFunctionsIDColumn {
      get { return TypedTable.BadgeFunctionsIDColumn; }
    }

    #region BadgeFunctionsID

    /// <summary>
    /// Strongly typed accessor: BadgeFunctionsID of type System.Guid.  
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid BadgeFunctionsID {
      get {
        System.Guid value;
        if (this.GetInterceptor<System.Guid>("BadgeFunctionsID", new PropertyGetterCore<System.Guid>(GetBadgeFunctionsIDImpl), out value)) {
          return value;
        }
        return GetBadgeFunctionsIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Guid>("BadgeFunctionsID", value, new PropertySetterCore<System.Guid>(SetBadgeFunctionsIDImpl))) {
          SetBadgeFunctionsIDImpl(value);
        }
      }
    }

    private System.Guid GetBadgeFunctionsIDImpl() {
      return (System.Guid)GetColumnValue(this.BadgeFunctionsIDColumn, typeof(System.Guid), false);
    }

    private void SetBadgeFunctionsIDImpl(System.Guid value) {
      this.SetColumnValue(BadgeFunctionsIDColumn, value);
    }

    #endregion

    #region BadgeFunctionsIDEntityColumn

    /// <summary>
    /// EntityColumn for: BadgeFunctionsID
    /// </summary>
    public static readonly EntityColumn BadgeFunctionsIDEntityColumn = new EntityColumn(
        typeof(BadgeTypeFunctions),
        "BadgeFunctionsID",
        typeof(System.Guid),
        false,false,false,DataSourceAccessType.ReadWrite);
    #endregion

    #endregion

  }
}
