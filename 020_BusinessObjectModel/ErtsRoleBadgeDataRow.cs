/*
 * Typed data-row base for the ErtsRoleBadge entity: each property reads or writes one column of
 * the row's ErtsRoleBadgeDataTable, and two relation properties reach the parent Badge and
 * ErtsRoleSetting rows through foreign-key columns. Every accessor first offers the call to
 * GetInterceptor or SetInterceptor under the property's name, and falls back to a private Impl
 * method only when the interceptor does not take it. The Impl methods reach their columns through
 * TypedTable, so a row must belong to an ErtsRoleBadgeDataTable before any of them run. The class
 * is abstract, and the table creates concrete ErtsRoleBadge rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// ErtsRoleBadgeDataRow represents a strongly named Entity class.
  /// </summary>
  [Serializable]
  abstract public class ErtsRoleBadgeDataRow : CYRETIXBusinessObject, IRdbEntity {

    #region Constructors

    /// <summary>
    /// Derived row types pass through the DataRowBuilder that System.Data supplies when the table
    /// creates a row.
    /// </summary>
    protected ErtsRoleBadgeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    #endregion

    #region Standard EntityManager Methods

    #region Static Methods

    /// <summary>
    /// Lets code that holds only the row type find the matching table type; keep it in step with
    /// ErtsRoleBadgeDataTable.GetRowType, which maps back to ErtsRoleBadge.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    static public Type GetTableType() {
      return typeof(ErtsRoleBadgeDataTable);
    }
    #endregion Static Methods

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public ErtsRoleBadgeDataTable TypedTable {
      get {
        // Direct cast: if this row belongs to a table of any other type, this throws
        // InvalidCastException, and so does every column property below that goes through it.
        return (ErtsRoleBadgeDataTable)this.Table;
      }
    }
    #endregion Standard EntityManager Methods

    #region SQL Query Predicates

    /// <summary>
    /// Gets the optional SQL query predicate to further filter any query that is associated with this EntityType.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }

    /// <summary>
    /// Gets a boolean indicating if the SQL query should apply the distinct keyword.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      // Derived entities can override this to request DISTINCT; with this base value, DISTINCT is
      // left off.
      get { return false; }
    }

    #endregion

    #region Relation Properties

    #region Badge

    /// <summary>
    /// The relation key here matches the EntityRelations.Badge_ErtsRoleBadge key that GetBadgeImpl
    /// passes to GetParent, and the direction marks Badge as the parent side.
    /// </summary>
    [RelationProperty(@"Badge_ErtsRoleBadge", QueryDirection.ParentQuery)]
    public virtual Badge Badge {

      get {
        Badge val;
        // GetInterceptor gets the property name and a delegate to the plain lookup; when it
        // returns true its out value is used, otherwise the lookup runs here, so GetBadgeImpl can
        // be reached from either branch.
        if (GetInterceptor("Badge", delegate() { return GetBadgeImpl(); }, out val)) {
          return val;
        }
        else {
          return GetBadgeImpl();
        }
      }

      set {
        // A true result means SetInterceptor took the assignment, possibly through the delegate;
        // only on false does this accessor call SetBadgeImpl itself.
        if (!SetInterceptor("Badge", value, delegate(Badge tmp) { SetBadgeImpl(tmp); })) {
          SetBadgeImpl(value);
        }
      }
    }

    /// <summary>
    /// Uses the shared default query strategy from PersistenceManager rather than one chosen by the
    /// caller.
    /// </summary>
    private Badge GetBadgeImpl() { return GetParent<Badge>(EntityRelations.Badge_ErtsRoleBadge, PersistenceManager.DefaultQueryStrategy); }


    private void SetBadgeImpl(Badge value) {
      // Assigning null clears the BadgeID foreign key; a non-null parent is handed to
      // SetColumnValue together with its own BadgeIDColumn as the source of the key.
      if (value == null) {
        SetNull(BadgeIDColumn);
      }
      else { this.SetColumnValue(BadgeIDColumn, value, value.BadgeIDColumn); }
      // Raised in both branches and under the name Badge only; this method raises no event named
      // BadgeID.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Badge"));
    }
    #endregion Badge

    #region ErtsRoleSetting

    /// <summary>
    /// The setter below writes this row's ErtsRoleIDColumn from the parent's ErtsRoleIDColumn, so
    /// ErtsRoleID is the link to the parent setting row.
    /// </summary>
    [RelationProperty(@"ErtsRoleSetting_ErtsRoleBadge", QueryDirection.ParentQuery)]
    public virtual ErtsRoleSetting ErtsRoleSetting {

      get {
        ErtsRoleSetting val;
        if (GetInterceptor("ErtsRoleSetting", delegate() { return GetErtsRoleSettingImpl(); }, out val)) {
          return val;
        }
        else {
          return GetErtsRoleSettingImpl();
        }
      }

      set {
        if (!SetInterceptor("ErtsRoleSetting", value, delegate(ErtsRoleSetting tmp) { SetErtsRoleSettingImpl(tmp); })) {
          SetErtsRoleSettingImpl(value);
        }
      }
    }

    private ErtsRoleSetting GetErtsRoleSettingImpl() { return GetParent<ErtsRoleSetting>(EntityRelations.ErtsRoleSetting_ErtsRoleBadge, PersistenceManager.DefaultQueryStrategy); }


    private void SetErtsRoleSettingImpl(ErtsRoleSetting value) {
      // Same pattern as SetBadgeImpl, with ErtsRoleID as the key column on both sides: null clears
      // it, and a parent supplies its own ErtsRoleIDColumn.
      if (value == null) {
        SetNull(ErtsRoleIDColumn);
      }
      else { this.SetColumnValue(ErtsRoleIDColumn, value, value.ErtsRoleIDColumn); }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("ErtsRoleSetting"));
    }
    #endregion ErtsRoleSetting

    #endregion
    #region ErtsRoleBadgeIDEntityColumn

    #region Standard Members

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ErtsRoleBadgeIDColumn {
      get { return TypedTable.ErtsRoleBadgeIDColumn; }
    }

    /// <summary>
    /// Unlike the other EntityColumn fields, this one passes true as its fifth argument, and the
    /// ErtsRoleBadgeID property below has a getter but no setter, so the key cannot be assigned
    /// through the entity.
    /// </summary>
    public readonly static EntityColumn ErtsRoleBadgeIDEntityColumn = new EntityColumn(typeof(ErtsRoleBadge), "ErtsRoleBadgeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// DB datatype is uniqueidentifier
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid ErtsRoleBadgeID {

      get {
        Guid val;
        if (GetInterceptor("ErtsRoleBadgeID", delegate() { return GetErtsRoleBadgeIDImpl(); }, out val)) {
          return val;
        }
        else {
          return GetErtsRoleBadgeIDImpl();
        }
      }

    }

    private Guid GetErtsRoleBadgeIDImpl() {
      // The cast unboxes to Guid, so GetColumnValue must return a boxed Guid; a null result would
      // throw NullReferenceException.
      return (Guid)this.GetColumnValue(ErtsRoleBadgeIDColumn, typeof(Guid), false);
    }
    #endregion Standard Members

    #endregion
    #region ErtsRoleIDEntityColumn

    #region Standard Members

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ErtsRoleIDColumn {
      get { return TypedTable.ErtsRoleIDColumn; }
    }

    public readonly static EntityColumn ErtsRoleIDEntityColumn = new EntityColumn(typeof(ErtsRoleBadge), "ErtsRoleID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// DB datatype is uniqueidentifier
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid ErtsRoleID {

      get {
        Guid val;
        if (GetInterceptor("ErtsRoleID", delegate() { return GetErtsRoleIDImpl(); }, out val)) {
          return val;
        }
        else {
          return GetErtsRoleIDImpl();
        }
      }

      set {
        if (!SetInterceptor("ErtsRoleID", value, delegate(Guid tmp) { SetErtsRoleIDImpl(tmp); })) {
          SetErtsRoleIDImpl(value);
        }
      }
    }

    private Guid GetErtsRoleIDImpl() {
      return (Guid)this.GetColumnValue(ErtsRoleIDColumn, typeof(Guid), false);
    }

    private void SetErtsRoleIDImpl(Guid value) {
      // No PropertyChanged is raised here, whereas SetErtsRoleSettingImpl raises one when it
      // writes this same column.
      SetColumnValue(ErtsRoleIDColumn, value);
    }
    #endregion Standard Members

    #endregion
    #region BadgeIDEntityColumn

    #region Standard Members

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeIDColumn {
      get { return TypedTable.BadgeIDColumn; }
    }

    public readonly static EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(ErtsRoleBadge), "BadgeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// DB datatype is uniqueidentifier
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid BadgeID {

      get {
        Guid val;
        if (GetInterceptor("BadgeID", delegate() { return GetBadgeIDImpl(); }, out val)) {
          return val;
        }
        else {
          return GetBadgeIDImpl();
        }
      }

      set {
        if (!SetInterceptor("BadgeID", value, delegate(Guid tmp) { SetBadgeIDImpl(tmp); })) {
          SetBadgeIDImpl(value);
        }
      }
    }

    private Guid GetBadgeIDImpl() {
      return (Guid)this.GetColumnValue(BadgeIDColumn, typeof(Guid), false);
    }

    private void SetBadgeIDImpl(Guid value) {
      // Writes the raw key with no event, unlike SetBadgeImpl, which writes the same column and
      // raises PropertyChanged for Badge.
      SetColumnValue(BadgeIDColumn, value);
    }
    #endregion Standard Members

    #endregion
    #region CreatedOnEntityColumn

    #region Standard Members

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn {
      get { return TypedTable.CreatedOnColumn; }
    }

    public readonly static EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ErtsRoleBadge), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// DB datatype is datetime
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {

      get {
        DateTime val;
        if (GetInterceptor("CreatedOn", delegate() { return GetCreatedOnImpl(); }, out val)) {
          return val;
        }
        else {
          return GetCreatedOnImpl();
        }
      }

      set {
        if (!SetInterceptor("CreatedOn", value, delegate(DateTime tmp) { SetCreatedOnImpl(tmp); })) {
          SetCreatedOnImpl(value);
        }
      }
    }

    private DateTime GetCreatedOnImpl() {
      return (DateTime)this.GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
    }

    private void SetCreatedOnImpl(DateTime value) {
      SetColumnValue(CreatedOnColumn, value);
    }
    #endregion Standard Members

    #endregion
    #region CreatedByEntityColumn

    #region Standard Members

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn {
      get { return TypedTable.CreatedByColumn; }
    }

    public readonly static EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ErtsRoleBadge), "CreatedBy", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// DB datatype is nvarchar
    /// </summary>
    [DBDataType(typeof(string)), MaxTextLength(85)]
    public virtual string CreatedBy {

      get {
        string val;
        if (GetInterceptor("CreatedBy", delegate() { return GetCreatedByImpl(); }, out val)) {
          return val;
        }
        else {
          return GetCreatedByImpl();
        }
      }

      set {
        if (!SetInterceptor("CreatedBy", value, delegate(string tmp) { SetCreatedByImpl(tmp); })) {
          SetCreatedByImpl(value);
        }
      }
    }

    private string GetCreatedByImpl() {
      return (string)this.GetColumnValue(CreatedByColumn, typeof(String), false);
    }

    /// <summary>
    /// MaxTextLength(85) on the property records the limit, but this method does no length or null
    /// check of its own.
    /// </summary>
    private void SetCreatedByImpl(string value) {
      SetColumnValue(CreatedByColumn, value);
    }
    #endregion Standard Members

    #endregion
    #region RowVersionEntityColumn

    #region Standard Members

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// RowVersion is the column that ErtsRoleBadgeDataTable.CreateTableMappingInfo names as the
    /// concurrency column, so the setter below changes the value held in that column.
    /// </summary>
    public readonly static EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ErtsRoleBadge), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// DB datatype is int
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int RowVersion {

      get {
        int val;
        if (GetInterceptor("RowVersion", delegate() { return GetRowVersionImpl(); }, out val)) {
          return val;
        }
        else {
          return GetRowVersionImpl();
        }
      }

      set {
        if (!SetInterceptor("RowVersion", value, delegate(int tmp) { SetRowVersionImpl(tmp); })) {
          SetRowVersionImpl(value);
        }
      }
    }

    private int GetRowVersionImpl() {
      // Unboxing to int needs a boxed int back from GetColumnValue; a null result would throw
      // here.
      return (int)this.GetColumnValue(RowVersionColumn, typeof(int), false);
    }

    private void SetRowVersionImpl(int value) {
      SetColumnValue(RowVersionColumn, value);
    }
    #endregion Standard Members

    #endregion
  }
}
