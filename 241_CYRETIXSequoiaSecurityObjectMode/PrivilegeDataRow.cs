/*
 * Defines the abstract base row for Privilege entities. It holds static EntityColumn descriptors
 * for its seven columns, typed properties that read and write the row's DataColumns, and relation
 * properties for the parent RoleType and the child AccessRights. Every getter and setter first
 * offers the call to GetInterceptor or SetInterceptor under the property's own name, passing a
 * lambda to its private Impl method. It calls that Impl itself when the interceptor does not
 * report the call handled. Column lookups go through TypedTable, so they need the row to live in a
 * PrivilegeDataTable. Setting RoleType writes the same RoleTypeIDColumn that RoleTypeID reads and
 * writes.
 */
using System;
using System.Data;
using System.ComponentModel;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

using CYRETIX.Sequoia.Common;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  /// <summary>
  /// Abstract, so every instance is of a subclass; all the descriptors below name Privilege as
  /// their entity type, and the only constructor is protected.
  /// </summary>
  [Serializable]
  public abstract class PrivilegeDataRow : CyretixBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {

    #region Class Members ***********************************

    /// <summary>
    /// Each descriptor uses one argument layout: entity type, column name, CLR type, three flags,
    /// then ReadWrite access. PrivilegeID is the only one with the second flag set, and it is also
    /// the only column property here with no setter.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn PrivilegeIDEntityColumn = new FensaFen.Persistence.EntityColumn(
      typeof(CYRETIX.Sequoia.SecurityObjectModel.Privilege),
      "PrivilegeID",
      typeof(System.Guid),
      false,
      true,
      false,
      FensaFen.Persistence.DataSourceAccessType.ReadWrite
    );

    public static readonly FensaFen.Persistence.EntityColumn RoleTypeIDEntityColumn = new FensaFen.Persistence.EntityColumn(
      typeof(CYRETIX.Sequoia.SecurityObjectModel.Privilege),
      "RoleTypeID",
      typeof(System.Guid),
      false,
      false,
      false,
      FensaFen.Persistence.DataSourceAccessType.ReadWrite
    );

    public static readonly FensaFen.Persistence.EntityColumn PrivilegeNameEntityColumn = new FensaFen.Persistence.EntityColumn(
      typeof(CYRETIX.Sequoia.SecurityObjectModel.Privilege),
      "PrivilegeName",
      typeof(string),
      false,
      false,
      false,
      FensaFen.Persistence.DataSourceAccessType.ReadWrite
    );

    public static readonly FensaFen.Persistence.EntityColumn PrivilegeTypeEntityColumn = new FensaFen.Persistence.EntityColumn(
      typeof(CYRETIX.Sequoia.SecurityObjectModel.Privilege),
      "PrivilegeType",
      typeof(string),
      false,
      false,
      false,
      FensaFen.Persistence.DataSourceAccessType.ReadWrite
    );

    /// <summary>
    /// Description is the only descriptor whose first flag is true, and GetDescriptionImpl is the
    /// only getter passing true as the last GetColumnValue argument; every other column passes
    /// false in both places.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(
      typeof(CYRETIX.Sequoia.SecurityObjectModel.Privilege),
      "Description",
      typeof(string),
      true,
      false,
      false,
      FensaFen.Persistence.DataSourceAccessType.ReadWrite
    );

    public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(
      typeof(CYRETIX.Sequoia.SecurityObjectModel.Privilege),
      "RowVersion",
      typeof(int),
      false,
      false,
      false,
      FensaFen.Persistence.DataSourceAccessType.ReadWrite
    );

    /// <summary>
    /// DefaultRight is the only bool column; it is read through GetColumnValue with false and
    /// unboxed straight to bool.
    /// </summary>
    public static readonly FensaFen.Persistence.EntityColumn DefaultRightEntityColumn = new FensaFen.Persistence.EntityColumn(
      typeof(CYRETIX.Sequoia.SecurityObjectModel.Privilege),
      "DefaultRight",
      typeof(bool),
      false,
      false,
      false,
      FensaFen.Persistence.DataSourceAccessType.ReadWrite
    );
    #endregion

    #region Constructors ************************************

    /// <summary>
    /// Constructor for the PrivilegeDataRow (used by the DataTable).  Init of the value 
    /// collection is deferired until needed
    /// or until other methods check for null refrences.
    /// </summary>
    /// <param name="pRowBuilder">Builder used to create this row.</param>
    protected PrivilegeDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    #endregion

    #region Public Props ************************************

    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public PrivilegeDataTable TypedTable {
        // A direct cast: a row held by a table of another type throws InvalidCastException here,
        // and a row with no table yields null, so the column properties below would then fail with
        // NullReferenceException.
        get { return (PrivilegeDataTable) this.Table; }
    }

    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Type GetTableType() {
        // Static, so a caller can learn the table type without having a row instance.
        return typeof(PrivilegeDataTable);
    }

    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      // Virtual with an empty default, meaning no extra condition; a subclass overrides it to
      // supply one.
      get { return ""; }
    }

    [BindingBrowsable(false)]
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      // Virtual with false as the default; a subclass overrides it to return true.
      get { return false; }
    }

    #endregion

    #region Foreign Key Relation Properties **********************************


    /// <summary>
    /// Names the Privilege_AccessRights relation with ChildQuery, marking this row as the parent
    /// side of that relation.
    /// </summary>
    [RelationProperty("Privilege_AccessRights", QueryDirection.ChildQuery)]
    public virtual FensaFen.Persistence.ReadOnlyEntityList<AccessRights> AccessRightses {
      get { 
        FensaFen.Persistence.ReadOnlyEntityList<AccessRights> value;
        // When the interceptor returns true, its out value is the result; otherwise the Impl runs
        // here. The same Impl is handed to the interceptor as a lambda so it can delegate to it.
        if ( this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<AccessRights>>( "AccessRightses", () => {
          return GetAccessRightsesImpl();
        }, out value )) return value;
        return GetAccessRightsesImpl();
      }
    }

    private FensaFen.Persistence.ReadOnlyEntityList<AccessRights> GetAccessRightsesImpl() {
      // Asks the base class for the managed children of the Privilege_AccessRights relation and
      // returns them as a read-only list, so children cannot be added through this property.
      return this.GetManagedChildren<AccessRights>(EntityRelations.Privilege_AccessRights);    }
    /// <summary>
    /// Parent side of RoleType_Privilege: this row holds the key that points at its RoleType.
    /// </summary>
    [RelationProperty("RoleType_Privilege", QueryDirection.ParentQuery)]
    public virtual CYRETIX.Sequoia.SecurityObjectModel.RoleType RoleType {
      get { 
        CYRETIX.Sequoia.SecurityObjectModel.RoleType value;
        if ( this.GetInterceptor<CYRETIX.Sequoia.SecurityObjectModel.RoleType>( "RoleType", () => {
          return GetRoleTypeImpl();
        }, out value )) return value;
        return GetRoleTypeImpl();
      }
      set {
        // The Impl runs here only when SetInterceptor returns false; when it returns true, the
        // write is left to the interceptor and the lambda it was given.
        if ( ! this.SetInterceptor<CYRETIX.Sequoia.SecurityObjectModel.RoleType>( "RoleType", value, (v) => SetRoleTypeImpl( v ))) SetRoleTypeImpl( value );
      }
    }

    private CYRETIX.Sequoia.SecurityObjectModel.RoleType GetRoleTypeImpl() {
      // Looks up the parent through the relation using the persistence manager's default query
      // strategy; a null result passes through the cast as null.
      return (CYRETIX.Sequoia.SecurityObjectModel.RoleType) GetParent(EntityRelations.RoleType_Privilege, base.PersistenceManager.DefaultQueryStrategy);    }
    
    private void SetRoleTypeImpl(CYRETIX.Sequoia.SecurityObjectModel.RoleType value) {
      // A null parent clears the foreign key with SetNull rather than writing any Guid value.
      if (value == null) {
        SetNull(RoleTypeIDColumn);
      }
      else {
        // Copies the parent's key into this row: the value comes from the parent's
        // RoleTypeIDColumn. For example, a parent whose RoleTypeID is g leaves this row's
        // RoleTypeID equal to g.
        SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
      }
      // Raised after either branch, so listeners see a RoleType change whether the parent was
      // cleared or replaced.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("RoleType"));
    }

    #endregion

    #region Column Properties *************************************

    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn PrivilegeIDColumn {
      get {
         // Each column property returns the table's column, so any override of TypedTable's table
         // decides which DataColumn all reads and writes use.
         return TypedTable.PrivilegeIDColumn; 
      }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid PrivilegeID {
      get {
        System.Guid value;
        if ( this.GetInterceptor<System.Guid>( "PrivilegeID", () => {
          return GetPrivilegeIDImpl();
        }, out value )) return value;
        return GetPrivilegeIDImpl();
      }
    }

    private System.Guid GetPrivilegeIDImpl() {
     // The value is unboxed straight to Guid, with false as the last GetColumnValue argument as
     // for every column except Description.
     return (System.Guid) GetColumnValue(PrivilegeIDColumn, typeof(System.Guid), false); }
    
    
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn RoleTypeIDColumn {
      get {
         return TypedTable.RoleTypeIDColumn; 
      }
    }

    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid RoleTypeID {
      get {
        System.Guid value;
        if ( this.GetInterceptor<System.Guid>( "RoleTypeID", () => {
          return GetRoleTypeIDImpl();
        }, out value )) return value;
        return GetRoleTypeIDImpl();
      }
      set {
        if ( ! this.SetInterceptor<System.Guid>( "RoleTypeID", value, (v) => SetRoleTypeIDImpl( v ))) SetRoleTypeIDImpl( value );
      }
    }

    private System.Guid GetRoleTypeIDImpl() {
     return (System.Guid) GetColumnValue(RoleTypeIDColumn, typeof(System.Guid), false); }
    
    private void SetRoleTypeIDImpl(System.Guid value) {
      // Writes only the raw Guid; unlike SetRoleTypeImpl it raises no RoleType PropertyChanged
      // event here.
      SetColumnValue(RoleTypeIDColumn, value);
    }
    
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn PrivilegeNameColumn {
      get {
         return TypedTable.PrivilegeNameColumn; 
      }
    }

    /// <summary>
    /// The 50-character limit is declared only as an attribute; SetPrivilegeNameImpl passes the
    /// value on without checking its length.
    /// </summary>
    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual string PrivilegeName {
      get {
        string value;
        if ( this.GetInterceptor<string>( "PrivilegeName", () => {
          return GetPrivilegeNameImpl();
        }, out value )) return value;
        return GetPrivilegeNameImpl();
      }
      set {
        if ( ! this.SetInterceptor<string>( "PrivilegeName", value, (v) => SetPrivilegeNameImpl( v ))) SetPrivilegeNameImpl( value );
      }
    }

    private string GetPrivilegeNameImpl() {
     return (string) GetColumnValue(PrivilegeNameColumn, typeof(string), false); }
    
    private void SetPrivilegeNameImpl(string value) {
      SetColumnValue(PrivilegeNameColumn, value);
    }
    
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn PrivilegeTypeColumn {
      get {
         return TypedTable.PrivilegeTypeColumn; 
      }
    }

    /// <summary>
    /// The 10-character limit, like the other MaxTextLength values, is not checked by the setter in
    /// this class.
    /// </summary>
    [MaxTextLength(10)]
    [DBDataType(typeof(string))]
    public virtual string PrivilegeType {
      get {
        string value;
        if ( this.GetInterceptor<string>( "PrivilegeType", () => {
          return GetPrivilegeTypeImpl();
        }, out value )) return value;
        return GetPrivilegeTypeImpl();
      }
      set {
        if ( ! this.SetInterceptor<string>( "PrivilegeType", value, (v) => SetPrivilegeTypeImpl( v ))) SetPrivilegeTypeImpl( value );
      }
    }

    private string GetPrivilegeTypeImpl() {
     return (string) GetColumnValue(PrivilegeTypeColumn, typeof(string), false); }
    
    private void SetPrivilegeTypeImpl(string value) {
      SetColumnValue(PrivilegeTypeColumn, value);
    }
    
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn DescriptionColumn {
      get {
         return TypedTable.DescriptionColumn; 
      }
    }

    /// <summary>
    /// Declares a 300-character limit; Description is also the only column read with the true
    /// argument below.
    /// </summary>
    [MaxTextLength(300)]
    [DBDataType(typeof(string))]
    public virtual string Description {
      get {
        string value;
        if ( this.GetInterceptor<string>( "Description", () => {
          return GetDescriptionImpl();
        }, out value )) return value;
        return GetDescriptionImpl();
      }
      set {
        if ( ! this.SetInterceptor<string>( "Description", value, (v) => SetDescriptionImpl( v ))) SetDescriptionImpl( value );
      }
    }

    private string GetDescriptionImpl() {
     // True as the last argument is what sets Description apart from the other getters in this
     // class.
     return (string) GetColumnValue(DescriptionColumn, typeof(string), true); }
    
    private void SetDescriptionImpl(string value) {
      SetColumnValue(DescriptionColumn, value);
    }
    
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn RowVersionColumn {
      get {
         return TypedTable.RowVersionColumn; 
      }
    }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get {
        int value;
        if ( this.GetInterceptor<int>( "RowVersion", () => {
          return GetRowVersionImpl();
        }, out value )) return value;
        return GetRowVersionImpl();
      }
      set {
        if ( ! this.SetInterceptor<int>( "RowVersion", value, (v) => SetRowVersionImpl( v ))) SetRowVersionImpl( value );
      }
    }

    private int GetRowVersionImpl() {
     // RowVersion is unboxed to int like the other value columns and has a public setter, so
     // callers can overwrite it directly.
     return (int) GetColumnValue(RowVersionColumn, typeof(int), false); }
    
    private void SetRowVersionImpl(int value) {
      SetColumnValue(RowVersionColumn, value);
    }
    
    [EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual System.Data.DataColumn DefaultRightColumn {
      get {
         return TypedTable.DefaultRightColumn; 
      }
    }

    [DBDataType(typeof(bool))]
    public virtual bool DefaultRight {
      get {
        bool value;
        if ( this.GetInterceptor<bool>( "DefaultRight", () => {
          return GetDefaultRightImpl();
        }, out value )) return value;
        return GetDefaultRightImpl();
      }
      set {
        if ( ! this.SetInterceptor<bool>( "DefaultRight", value, (v) => SetDefaultRightImpl( v ))) SetDefaultRightImpl( value );
      }
    }

    private bool GetDefaultRightImpl() {
     return (bool) GetColumnValue(DefaultRightColumn, typeof(bool), false); }
    
    private void SetDefaultRightImpl(bool value) {
      // Passes the bool straight to SetColumnValue; as with every setter here, no change event is
      // raised in this class.
      SetColumnValue(DefaultRightColumn, value);
    }
    
    #endregion
  }
}
