/*
 * Defines a typed data table and an abstract entity row for a record that links a navigation
 * folder to a role type, with each of its three columns holding a Guid. The table creates its rows
 * as NavigationFolderRoleType instances and looks up its column objects by name the first time
 * each is asked for. It maps those columns one-to-one onto the source table
 * "NavigationFolderRoleType" owned by "System". The row reads and writes values through the
 * table's cached columns. Each value and parent property first offers the get or set to an
 * interceptor and falls back to a private implementation only when the interceptor does not handle
 * it.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

using CYRETIX.Sequoia.BusinessObjectModel;
namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// This table contains all the of configured role types for particular application resources
  /// </summary>
  [Serializable, BindingBrowsable(false)]
  public class NavigationFolderRoleTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable  {
    #region NavigationFolderRoleTypeTable methods
    /// <summary>
    /// These start null and are filled by the matching property getters below on first access, then
    /// reused on later calls instead of repeating the name lookup.
    /// </summary>
    private DataColumn mNavigationFolderRoleTypeIDColumn;
    private DataColumn mNavigationFolderIDColumn;
    private DataColumn mRoleTypeIDColumn;

    public NavigationFolderRoleTypeDataTable () : base() {
    }

    protected NavigationFolderRoleTypeDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

    /// <summary>
    /// The row factory and GetRowType both name NavigationFolderRoleType, so the rows this table
    /// builds match the row type it reports.
    /// </summary>
    protected override DataRow NewRowFromBuilder (DataRowBuilder pRowBuilder) {
      return new NavigationFolderRoleType(pRowBuilder);
    }

    protected override Type GetRowType () {
      return typeof (NavigationFolderRoleType);
    }

    /// <summary>
    /// Tells the persistence layer to resolve this table through the data source registered under
    /// the key "default".
    /// </summary>
    public override string DataSourceKeyName { get { return "default"; } }

    public  DataColumn NavigationFolderRoleTypeIDColumn {
      get {
        if (mNavigationFolderRoleTypeIDColumn != null) return mNavigationFolderRoleTypeIDColumn;
        mNavigationFolderRoleTypeIDColumn = GetColumn("NavigationFolderRoleTypeID", true);
        return mNavigationFolderRoleTypeIDColumn;
      }
    }

    public  DataColumn NavigationFolderIDColumn {
      get {
        if (mNavigationFolderIDColumn != null) return mNavigationFolderIDColumn;
        mNavigationFolderIDColumn = GetColumn("NavigationFolderID", true);
        return mNavigationFolderIDColumn;
      }
    }

    public  DataColumn RoleTypeIDColumn {
      get {
        if (mRoleTypeIDColumn != null) return mRoleTypeIDColumn;
        mRoleTypeIDColumn = GetColumn("RoleTypeID", true);
        return mRoleTypeIDColumn;
      }
    }

    /// <summary>
    /// Builds the mapping with an empty concurrency column name and "*" as the source column list,
    /// then replaces the column mappings with exactly three pairs.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var tableMapping = new RdbTableMappingInfo(this) {
        SourceOwnerName = "System",
        SourceTableName = "NavigationFolderRoleType",
        ConcurrencyColumnName ="",
        SourceColumnNames = "*",
      };
      var colMappings = tableMapping.TableMapping.ColumnMappings;
      // Clearing first means that only the three pairs added below remain, whatever the mapping
      // constructor may have filled in.
      colMappings.Clear();
      // Each source column maps to a table column of the same name, so renaming one side means
      // changing both strings here and the name passed to GetColumn above.
      colMappings.Add("NavigationFolderRoleTypeID", "NavigationFolderRoleTypeID");
      colMappings.Add("NavigationFolderID", "NavigationFolderID");
      colMappings.Add("RoleTypeID", "RoleTypeID");
      return tableMapping;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    
    public override void InitColumnProperties () {
      base.InitColumnProperties();

      // Captions are set to the raw column names; reading these properties here also fills the
      // cached column fields if they are still empty.
      NavigationFolderRoleTypeIDColumn.Caption = "NavigationFolderRoleTypeID";
      NavigationFolderIDColumn.Caption = "NavigationFolderID";
      RoleTypeIDColumn.Caption = "RoleTypeID";
    }
    #endregion // NavigationFolderRoleTypeTable methods
  }

  /// <summary>
  /// The NavigationFolderRoleType entity class. 
  /// </summary>
  [Serializable]
  public abstract class NavigationFolderRoleTypeDataRow : CYRETIXBusinessObject, IRdbEntity  {

    protected NavigationFolderRoleTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    #region NavigationFolderRoleTypeEntity methods

    /// <summary>
    /// Casts the owning Table to the typed table. The cast throws if the row belongs to a table of
    /// another type and yields null if the row has no table.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new NavigationFolderRoleTypeDataTable TypedTable { get {
      return (NavigationFolderRoleTypeDataTable)Table;
    }}

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(NavigationFolderRoleTypeDataTable);
    }

    /// <summary>
    /// Virtual defaults: an empty clause and no forced distinct, which subclasses can override.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { get { return ""; } }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)] 
    public virtual bool ForceSqlDistinct { get { return false; } }

    #region Parent properties
      #region Property RoleType

      [RelationProperty("RoleType_NavigationFolderRoleType", QueryDirection.ParentQuery)]
      public virtual RoleType RoleType {
        // When the interceptor returns true, its out value is returned as is and no parent lookup
        // runs; otherwise the parent is fetched through the named relation with the default query
        // strategy.
        get {
          RoleType val;
          if (GetInterceptor<RoleType>("RoleType", GetRoleTypeImpl, out val)) return val; 
          return GetRoleTypeImpl();
        }
        set {
          // SetRoleTypeImpl is passed to the interceptor. A true result means the set is treated
          // as handled, and the implementation is not called a second time here.
          if (SetInterceptor<RoleType>("RoleType", value, SetRoleTypeImpl)) return;
          SetRoleTypeImpl(value);
        }
      }

      private RoleType GetRoleTypeImpl() {
        return GetParent<RoleType>(EntityRelations.RoleType_NavigationFolderRoleType, PersistenceManager.DefaultQueryStrategy);
      }
      private void SetRoleTypeImpl(RoleType value) { 
        // Null clears the foreign key column. Otherwise the key is copied from the parent's
        // RoleTypeIDColumn into this row's RoleTypeIDColumn. In both cases a change event named
        // "RoleType" follows, not one named "RoleTypeID".
        if (value == null) SetNull(RoleTypeIDColumn);
        else SetColumnValue(RoleTypeIDColumn, value, value.RoleTypeIDColumn);
        OnPropertyChanged(new PropertyChangedEventArgs("RoleType"));
      }

      #endregion // RoleType property

      #region Property NavigationFolder

      [RelationProperty("NavigationFolder_NavigationFolderRoleType", QueryDirection.ParentQuery)]
      public virtual NavigationFolder NavigationFolder {
        get {
          NavigationFolder val;
          if (GetInterceptor<NavigationFolder>("NavigationFolder", GetNavigationFolderImpl, out val)) return val; 
          return GetNavigationFolderImpl();
        }
        set {
          if (SetInterceptor<NavigationFolder>("NavigationFolder", value, SetNavigationFolderImpl)) return;
          SetNavigationFolderImpl(value);
        }
      }

      private NavigationFolder GetNavigationFolderImpl() {
        return GetParent<NavigationFolder>(EntityRelations.NavigationFolder_NavigationFolderRoleType, PersistenceManager.DefaultQueryStrategy);
      }
      private void SetNavigationFolderImpl(NavigationFolder value) { 
        // Follows the same pattern as SetRoleTypeImpl: null clears NavigationFolderID, otherwise
        // the parent's key is copied, and a change event named "NavigationFolder" is raised.
        if (value == null) SetNull(NavigationFolderIDColumn);
        else SetColumnValue(NavigationFolderIDColumn, value, value.NavigationFolderIDColumn);
        OnPropertyChanged(new PropertyChangedEventArgs("NavigationFolder"));
      }

      #endregion // NavigationFolder property
    #endregion // Parent properties

    #region Properties
    /// <summary>
    /// Delegates to the typed table, so every row of the same table shares one cached column
    /// object.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn NavigationFolderRoleTypeIDColumn {
      get { return TypedTable.NavigationFolderRoleTypeIDColumn; }
    }

    /// <summary>
    /// This identifier has only a getter here. A value can be assigned only through SetColumnValue
    /// or the table, never through this property.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid NavigationFolderRoleTypeID {
      get {
        Guid val;
        if (GetInterceptor<Guid>("NavigationFolderRoleTypeID", GetNavigationFolderRoleTypeIDImpl, out val)) return val; 
        return GetNavigationFolderRoleTypeIDImpl();
      }
    }

    private Guid GetNavigationFolderRoleTypeIDImpl() {
      // The column value is requested as a Guid and unboxed. Changing the column's type would
      // break this cast.
      return (Guid)GetColumnValue(NavigationFolderRoleTypeIDColumn, typeof(Guid), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn NavigationFolderIDColumn {
      get { return TypedTable.NavigationFolderIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid NavigationFolderID {
      get {
        Guid val;
        if (GetInterceptor<Guid>("NavigationFolderID", GetNavigationFolderIDImpl, out val)) return val; 
        return GetNavigationFolderIDImpl();
      }
      set {
        if (SetInterceptor<Guid>("NavigationFolderID", value, SetNavigationFolderIDImpl)) return;
        SetNavigationFolderIDImpl(value);
      }
    }

    private Guid GetNavigationFolderIDImpl() {
      return (Guid)GetColumnValue(NavigationFolderIDColumn, typeof(Guid), false);
    }

    private void SetNavigationFolderIDImpl(Guid value) {
      // Writes the raw key directly. Unlike the parent setters, this method does not itself raise
      // PropertyChanged.
      SetColumnValue(NavigationFolderIDColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn RoleTypeIDColumn {
      get { return TypedTable.RoleTypeIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid RoleTypeID {
      get {
        Guid val;
        if (GetInterceptor<Guid>("RoleTypeID", GetRoleTypeIDImpl, out val)) return val; 
        return GetRoleTypeIDImpl();
      }
      set {
        if (SetInterceptor<Guid>("RoleTypeID", value, SetRoleTypeIDImpl)) return;
        SetRoleTypeIDImpl(value);
      }
    }

    private Guid GetRoleTypeIDImpl() {
      return (Guid)GetColumnValue(RoleTypeIDColumn, typeof(Guid), false);
    }

    private void SetRoleTypeIDImpl(Guid value) {
      SetColumnValue(RoleTypeIDColumn, value);
    }

    #endregion // Properties

    #region Metadata
    /// <summary>
    /// Static descriptors for the three columns, all typed Guid and ReadWrite. They differ only in
    /// the second boolean, which is true only for NavigationFolderRoleTypeID.
    /// </summary>
    public static readonly EntityColumn NavigationFolderRoleTypeIDEntityColumn = new EntityColumn(typeof(NavigationFolderRoleType), "NavigationFolderRoleTypeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NavigationFolderIDEntityColumn = new EntityColumn(typeof(NavigationFolderRoleType), "NavigationFolderID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RoleTypeIDEntityColumn = new EntityColumn(typeof(NavigationFolderRoleType), "RoleTypeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion // Metadata

    #endregion // NavigationFolderRoleTypeEntity methods
  }
}
