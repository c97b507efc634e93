using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.SecurityObjectModel;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  /// <summary>
  /// Description: Badge types.
  /// <para>
  /// Abstract entity class of <b>BadgeType</b>.
  /// </para>
  /// </summary>
  [System.Serializable]
  public abstract class BadgeTypeDataRow : CyretixBusinessObject, IRdbEntity, IEntityEnum{

    protected BadgeTypeDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    /// <summary>
    /// Typed table to which this row belongs.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public new BadgeTypeDataTable TypedTable {
      get { return (BadgeTypeDataTable) base.Table; }
    }

    /// <summary>
    /// Retrieves type-specific table information.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    new public static System.Type GetTableType() {
        return typeof(BadgeTypeDataTable);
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

    #region Enum Identity instances
    /// <summary>
    /// The Enum Indentity instance of:"Agent"
    /// </summary>
    public static BadgeType Agent() {
      return CYRETIX.Sequoia.SecurityObjectModel.BadgeType.Agent(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// The Enum Indentity instance of:"Agent"
    /// </summary>
    public static BadgeType Agent(PersistenceManager pManager) {
      BadgeType entity = (BadgeType) pManager.GetEntity(new PrimaryKey(typeof(BadgeType), "d21323b2-c3c7-4d00-b193-9a9d00feedf6", true));
      return entity;
    }
    /// <summary>
    /// The Enum Indentity instance of:"Erts"
    /// </summary>
    public static BadgeType Erts() {
      return CYRETIX.Sequoia.SecurityObjectModel.BadgeType.Erts(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// The Enum Indentity instance of:"Erts"
    /// </summary>
    public static BadgeType Erts(PersistenceManager pManager) {
      BadgeType entity = (BadgeType) pManager.GetEntity(new PrimaryKey(typeof(BadgeType), "91fc61d4-aea6-46e9-aef3-9a9d00ffc62e", true));
      return entity;
    }
    /// <summary>
    /// The Enum Indentity instance of:"Dep"
    /// </summary>
    public static BadgeType Dep() {
      return CYRETIX.Sequoia.SecurityObjectModel.BadgeType.Dep(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// The Enum Indentity instance of:"Dep"
    /// </summary>
    public static BadgeType Dep(PersistenceManager pManager) {
      BadgeType entity = (BadgeType) pManager.GetEntity(new PrimaryKey(typeof(BadgeType), "119fa6a4-4380-44e5-ba68-9a9d00ffd293", true));
      return entity;
    }
    /// <summary>
    /// The Enum Indentity instance of:"AirlineFallback"
    /// </summary>
    public static BadgeType AirlineFallback() {
      return CYRETIX.Sequoia.SecurityObjectModel.BadgeType.AirlineFallback(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// The Enum Indentity instance of:"AirlineFallback"
    /// </summary>
    public static BadgeType AirlineFallback(PersistenceManager pManager) {
      BadgeType entity = (BadgeType) pManager.GetEntity(new PrimaryKey(typeof(BadgeType), "9282450e-5903-44fe-b7ad-9a9d00ffe264", true));
      return entity;
    }
    /// <summary>
    /// The Enum Indentity instance of:"Warehouse"
    /// </summary>
    public static BadgeType Warehouse() {
      return CYRETIX.Sequoia.SecurityObjectModel.BadgeType.Warehouse(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// The Enum Indentity instance of:"Warehouse"
    /// </summary>
    public static BadgeType Warehouse(PersistenceManager pManager) {
      BadgeType entity = (BadgeType) pManager.GetEntity(new PrimaryKey(typeof(BadgeType), "e4ca4a89-9d52-493d-8f83-9a9d00fffec6", true));
      return entity;
    }
    /// <summary>
    /// The Enum Indentity instance of:"Cfsp"
    /// </summary>
    public static BadgeType Cfsp() {
      return CYRETIX.Sequoia.SecurityObjectModel.BadgeType.Cfsp(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// The Enum Indentity instance of:"Cfsp"
    /// </summary>
    public static BadgeType Cfsp(PersistenceManager pManager) {
      BadgeType entity = (BadgeType) pManager.GetEntity(new PrimaryKey(typeof(BadgeType), "4111835a-0b59-493e-8be7-9a9d01000cde", true));
      return entity;
    }
    /// <summary>
    /// The Enum Indentity instance of:"Ncts"
    /// </summary>
    public static BadgeType Ncts() {
      return CYRETIX.Sequoia.SecurityObjectModel.BadgeType.Ncts(PersistenceManager.DefaultManager);
    }

    /// <summary>
    /// The Enum Indentity instance of:"Ncts"
    /// </summary>
    public static BadgeType Ncts(PersistenceManager pManager) {
      BadgeType entity = (BadgeType) pManager.GetEntity(new PrimaryKey(typeof(BadgeType), "a6d06675-b2d5-48e3-aff9-9a9d0100197b", true));
      return entity;
    }
    #endregion

    #region Relationship Properties

    #region Accessor properties

    /// <summary>
    /// This is the ReadOnlyEntityList for the child relation: Badge
    /// </summary>
    [FensaFen.Persistence.RelationProperty("BadgeType_Badge", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Badge> Badges { get {
      ReadOnlyEntityList<Badge> returnValue;
      if (this.GetInterceptor<ReadOnlyEntityList<Badge>>("Badges", new PropertyGetterCore<ReadOnlyEntityList<Badge>>(GetBadgesImpl), out returnValue)) {
        return returnValue;
      }
      return GetBadgesImpl();
    } }

    private ReadOnlyEntityList<Badge> GetBadgesImpl() {
      return this.GetManagedChildren<Badge>(EntityRelations.BadgeType_Badge);      
    }
    #endregion

    #region Generated Hierarchy properties

    #region AllowedGateways

    /// <summary>
    /// This is the ReadOnlyEntityList for the child relation: AllowedGateway
    /// </summary>
    [FensaFen.Persistence.RelationProperty("BadgeType_AllowedGateway", QueryDirection.ChildQuery)]
    protected virtual ReadOnlyEntityList<AllowedGateway> AllowedGateways { get {
      ReadOnlyEntityList<AllowedGateway> returnValue;
      if (this.GetInterceptor<ReadOnlyEntityList<AllowedGateway>>("AllowedGateways", new PropertyGetterCore<ReadOnlyEntityList<AllowedGateway>>(GetAllowedGatewaysImpl), out returnValue)) {
        return returnValue;
      }
      return GetAllowedGatewaysImpl();
    } }

    private ReadOnlyEntityList<AllowedGateway> GetAllowedGatewaysImpl() {
      return this.GetManagedChildren<AllowedGateway>(EntityRelations.BadgeType_AllowedGateway);      
    }
    #endregion

    #endregion
    #region AssociatedFunctions

    /// <summary>
    /// This is the ReadOnlyEntityList for the child relation: BadgeTypeFunctions
    /// </summary>
    [FensaFen.Persistence.RelationProperty("BadgeType_BadgeTypeFunctions", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<BadgeTypeFunctions> AssociatedFunctions { get {
      ReadOnlyEntityList<BadgeTypeFunctions> returnValue;
      if (this.GetInterceptor<ReadOnlyEntityList<BadgeTypeFunctions>>("AssociatedFunctions", new PropertyGetterCore<ReadOnlyEntityList<BadgeTypeFunctions>>(GetAssociatedFunctionsImpl), out returnValue)) {
        return returnValue;
      }
      return GetAssociatedFunctionsImpl();
    } }

    private ReadOnlyEntityList<BadgeTypeFunctions> GetAssociatedFunctionsImpl() {
      return this.GetManagedChildren<BadgeTypeFunctions>(EntityRelations.BadgeType_BadgeTypeFunctions);      
    }
    #endregion
    #endregion

    #region Entity Columns

    /// <summary>
    /// DataColumn for table: TypedTable, property: BadgeTypeID
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn BadgeTypeIDColumn {
      get { return TypedTable.BadgeTypeIDColumn; }
    }

    #region Data property: BadgeTypeID
    /// <summary>
    /// Strongly typed accessor: BadgeTypeID of type System.Guid.  
    /// <para>
    /// Primary key
    /// </para>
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
    }

    private System.Guid GetBadgeTypeIDImpl() {
      return (System.Guid)GetColumnValue(this.BadgeTypeIDColumn, typeof(System.Guid), false);
    }
    #endregion

    #region OidEntityColumn

    /// <summary>
    /// EntityColumn for: BadgeTypeID
    /// </summary>
    public new static readonly EntityColumn BadgeTypeIDEntityColumn = new EntityColumn(
        typeof(BadgeType),
        "BadgeTypeID",
        typeof(System.Guid),
        false,true,false,DataSourceAccessType.ReadWrite);
    #endregion

    /// <summary>
    /// DataColumn for table: TypedTable, property: BadgeTypeName
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn BadgeTypeNameColumn {
      get { return TypedTable.BadgeTypeNameColumn; }
    }

    #region Data property: BadgeTypeName
    /// <summary>
    /// Strongly typed accessor: BadgeTypeName of type System.String.  
    /// </summary>
    [MaxTextLength(16)]
    [DBDataType(typeof(System.String))]
    public virtual System.String BadgeTypeName {
      get {
        System.String value;
        if (this.GetInterceptor<System.String>("BadgeTypeName", new PropertyGetterCore<System.String>(GetBadgeTypeNameImpl), out value)) {
          return value;
        }
        return GetBadgeTypeNameImpl();
      }
      set {
        if (!this.SetInterceptor<System.String>("BadgeTypeName", value, new PropertySetterCore<System.String>(SetBadgeTypeNameImpl))) {
          SetBadgeTypeNameImpl(value);
        }
      }
    }

    private System.String GetBadgeTypeNameImpl() {
      return (System.String)GetColumnValue(this.BadgeTypeNameColumn, typeof(System.String), false);
    }

    private void SetBadgeTypeNameImpl(System.String value) {
      this.SetColumnValue(BadgeTypeNameColumn, value);
    }
    #endregion

    #region BadgeTypeNameEntityColumn

    /// <summary>
    /// EntityColumn for: BadgeTypeName
    /// </summary>
    public static readonly EntityColumn BadgeTypeNameEntityColumn = new EntityColumn(
        typeof(BadgeType),
        "BadgeTypeName",
        typeof(System.String),
        false,false,false,DataSourceAccessType.ReadWrite);
    #endregion

    /// <summary>
    /// DataColumn for table: TypedTable, property: RowVersion
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn {
      get { return TypedTable.RowVersionColumn; }
    }

    #region Data property: RowVersion
    /// <summary>
    /// Strongly typed accessor: RowVersion of type System.Int32.  
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      get {
        System.Int32 value;
        if (this.GetInterceptor<System.Int32>("RowVersion", new PropertyGetterCore<System.Int32>(GetRowVersionImpl), out value)) {
          return value;
        }
        return GetRowVersionImpl();
      }
      set {
        if (!this.SetInterceptor<System.Int32>("RowVersion", value, new PropertySetterCore<System.Int32>(SetRowVersionImpl))) {
          SetRowVersionImpl(value);
        }
      }
    }

    private System.Int32 GetRowVersionImpl() {
      return (System.Int32)GetColumnValue(this.RowVersionColumn, typeof(System.Int32), false);
    }

    private void SetRowVersionImpl(System.Int32 value) {
      this.SetColumnValue(RowVersionColumn, value);
    }
    #endregion

    #region RowVersionEntityColumn

    /// <summary>
    /// EntityColumn for: RowVersion
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(
        typeof(BadgeType),
        "RowVersion",
        typeof(System.Int32),
        false,false,false,DataSourceAccessType.ReadWrite);
    #endregion

    #endregion
  }
}
