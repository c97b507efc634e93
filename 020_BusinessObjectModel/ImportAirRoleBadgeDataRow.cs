/*
 * Maps one row of the ImportAirRoleBadge table to typed properties, linking a Badge parent and an
 * ImportAirRoleSetting parent through the Guid key columns BadgeID and ImportAirRoleID. Each
 * property first offers the read or write to an interceptor, keyed by the property name; only when
 * the interceptor does not handle it does the matching private Impl method touch the DataColumn,
 * which is reached through TypedTable. Each parent property shares its column with a raw ID
 * property, so assigning one changes what the other reads.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Util;


  /// <summary>
  /// Generated base class for instances of <see cref="ImportAirRoleBadge" />
  /// <para>
  /// Represents a record in the ImportAirRoleBadge table.
  /// </para>
  /// </summary>
  [Serializable]
  public abstract class ImportAirRoleBadgeDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {

    /// <summary>
    /// Constructs an instance of <see cref="ImportAirRoleBadgeDataRow" />.
    /// </summary>
    /// <param name="builder">DataRowBuilder needed for constructing a DataRow.</param>
    protected ImportAirRoleBadgeDataRow(DataRowBuilder builder) : base(builder) { }


    /// <summary>
    /// Get strongly\-typed DataTable.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public ImportAirRoleBadgeDataTable TypedTable {
      // Casts the owning Table to its generated type; every *Column property below goes through
      // here, so a row attached to a table of any other type throws InvalidCastException on its
      // first column access.
      get { return (ImportAirRoleBadgeDataTable)Table; }
    }

    /// <summary>
    /// Get the data table type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() {
      // Declared new static, so it hides the base class method rather than overriding it; only
      // calls made through this type or a subclass get ImportAirRoleBadgeDataTable.
      return typeof(ImportAirRoleBadgeDataTable);
    }

    /// <summary>
    /// Used to add a SQL where clause on all standard queries.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      // An empty string means no extra filter; a subclass overrides this to restrict every
      // standard query on the table.
      get { return ""; }
    }

    /// <summary>
    /// Forces generated Sql statements to use SELECT DISTINCT.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      // False by default; a subclass returns true to make generated statements select distinct
      // rows.
      get { return false; }
    }

    #region Database Relationships

    #region Parent Relationships

    #region Property Badge

    /// <include file='Documentation/CodeDoc.xml' path='Entities/DataEntity[@name="Badge"]/Property[@name="Parent"]/*' />
    [RelationProperty("Badge_ImportAirRoleBadge", QueryDirection.ParentQuery)]
    public virtual Badge Badge {
      // The "Badge" interceptor returns true when it has supplied val; otherwise the parent is
      // loaded by GetBadgeImpl.
      get {
        Badge val;
        if (GetInterceptor<Badge>("Badge", GetBadgeImpl, out val))
          return val;
        else
          return GetBadgeImpl();
      }
      set {
        // A true result means the interceptor took over the assignment, so SetBadgeImpl is
        // skipped; the column setters below express the same rule with a negated test.
        if (SetInterceptor("Badge", value, SetBadgeImpl))
          return;
        SetBadgeImpl(value);
      }
    }

    /// <summary>
    /// Standard getter interceptor.
    /// </summary>
    private Badge GetBadgeImpl() {
      // Resolves the parent through the Badge_ImportAirRoleBadge relation with the default query
      // strategy, so the result follows whatever key currently sits in BadgeIDColumn.
      return GetParent<Badge>(EntityRelations.Badge_ImportAirRoleBadge, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Standard setter interceptor.
    /// </summary>
    /// <param name="value"></param>
    private void SetBadgeImpl(Badge value) {
      // Null clears the key column; otherwise the key is copied from the parent's own
      // BadgeIDColumn. This is the column the BadgeID property also reads and writes.
      if (value == null)
        SetNull(BadgeIDColumn);
      else
        SetColumnValue(BadgeIDColumn, value, value.BadgeIDColumn);
      // Raised after either branch, under the relation name "Badge" rather than the column name.
      OnPropertyChanged(new PropertyChangedEventArgs("Badge"));
    }

    #endregion Property Badge
    #region Property ImportAirRoleSetting

    /// <include file='Documentation/CodeDoc.xml' path='Entities/DataEntity[@name="ImportAirRoleSetting"]/Property[@name="Parent"]/*' />
    [RelationProperty("ImportAirRoleSetting_ImportAirRoleBadge", QueryDirection.ParentQuery)]
    public virtual ImportAirRoleSetting ImportAirRoleSetting {
      // Same interceptor-then-Impl path as Badge, keyed by "ImportAirRoleSetting".
      get {
        ImportAirRoleSetting val;
        if (GetInterceptor<ImportAirRoleSetting>("ImportAirRoleSetting", GetImportAirRoleSettingImpl, out val))
          return val;
        else
          return GetImportAirRoleSettingImpl();
      }
      set {
        // Returns early when the interceptor handled the assignment.
        if (SetInterceptor("ImportAirRoleSetting", value, SetImportAirRoleSettingImpl))
          return;
        SetImportAirRoleSettingImpl(value);
      }
    }

    /// <summary>
    /// Standard getter interceptor.
    /// </summary>
    private ImportAirRoleSetting GetImportAirRoleSettingImpl() {
      // Loads the parent through the ImportAirRoleSetting_ImportAirRoleBadge relation, keyed by
      // this row's ImportAirRoleIDColumn.
      return GetParent<ImportAirRoleSetting>(EntityRelations.ImportAirRoleSetting_ImportAirRoleBadge, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Standard setter interceptor.
    /// </summary>
    /// <param name="value"></param>
    private void SetImportAirRoleSettingImpl(ImportAirRoleSetting value) {
      // The key is stored in ImportAirRoleIDColumn and read from the parent's
      // ImportAirRoleIDColumn, so setting this property also changes what ImportAirRoleID returns;
      // null clears the column.
      if (value == null)
        SetNull(ImportAirRoleIDColumn);
      else
        SetColumnValue(ImportAirRoleIDColumn, value, value.ImportAirRoleIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("ImportAirRoleSetting"));
    }

    #endregion Property ImportAirRoleSetting
    #endregion Parent Relationships
    #endregion Database Relationships
    #region Properties

    #region ImportAirRoleBadgeID

    /// <include file='Documentation/CodeDoc.xml' path='Entities/DataEntity[@name="ImportAirRoleBadge"]/Column[@name="ImportAirRoleBadgeID"]/*' />    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ImportAirRoleBadgeIDColumn {
      // Primary key column; ImportAirRoleBadgeID below has only a getter, so this class gives no
      // typed way to change it.
      get { return TypedTable.ImportAirRoleBadgeIDColumn; }
    }

	/// <include file='Documentation/CodeDoc.xml' path='Entities/DataEntity[@name="ImportAirRoleBadge"]/Column[@name="ImportAirRoleBadgeID"]/*' />     
    [DBDataType(typeof(Guid))]
    public virtual Guid ImportAirRoleBadgeID {
      get {
				Guid val;
				// Returns the interceptor's value when it reports handling the read; otherwise the
				// column is read directly.
				if (GetInterceptor<System.Guid>("ImportAirRoleBadgeID", GetImportAirRoleBadgeIDImpl, out val))
					return val;
				else
					return GetImportAirRoleBadgeIDImpl();
      }
    }

		/// <summary>
		/// Standard getter implementation.
		/// </summary>
		private Guid GetImportAirRoleBadgeIDImpl() {
			// An unboxing cast: if GetColumnValue ever returned null here it would throw, unlike
			// the string cast in GetCreatedByImpl.
			return (Guid)GetColumnValue(ImportAirRoleBadgeIDColumn, typeof(Guid), false);
		}

    #endregion ImportAirRoleBadgeID
    #region ImportAirRoleID

    /// <include file='Documentation/CodeDoc.xml' path='Entities/DataEntity[@name="ImportAirRoleBadge"]/Column[@name="ImportAirRoleID"]/*' />    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ImportAirRoleIDColumn {
      // Shared with the ImportAirRoleSetting relation property, which writes this same column from
      // a parent object.
      get { return TypedTable.ImportAirRoleIDColumn; }
    }

	/// <include file='Documentation/CodeDoc.xml' path='Entities/DataEntity[@name="ImportAirRoleBadge"]/Column[@name="ImportAirRoleID"]/*' />     
    [DBDataType(typeof(Guid))]
    public virtual Guid ImportAirRoleID {
      get {
				Guid val;
				if (GetInterceptor<System.Guid>("ImportAirRoleID", GetImportAirRoleIDImpl, out val))
					return val;
				else
					return GetImportAirRoleIDImpl();
      }
      set {
        // The value is stored only when the interceptor declines it by returning false.
        if (!SetInterceptor<System.Guid>("ImportAirRoleID", value, SetImportAirRoleIDImpl))
        	SetImportAirRoleIDImpl(value);
      }
    }

		/// <summary>
		/// Standard getter implementation.
		/// </summary>
		private Guid GetImportAirRoleIDImpl() {
			// Both ImportAirRoleID and the ImportAirRoleSetting lookup depend on the value read
			// from this column.
			return (Guid)GetColumnValue(ImportAirRoleIDColumn, typeof(Guid), false);
		}

		/// <summary>
		/// Standard setter implementation.
		/// </summary>
		private void SetImportAirRoleIDImpl(Guid val) {
			// Writes the raw key; this method itself raises no PropertyChanged, unlike
			// SetImportAirRoleSettingImpl, which writes the same column.
			SetColumnValue(ImportAirRoleIDColumn, val);
		}

    #endregion ImportAirRoleID
    #region BadgeID

    /// <include file='Documentation/CodeDoc.xml' path='Entities/DataEntity[@name="ImportAirRoleBadge"]/Column[@name="BadgeID"]/*' />    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeIDColumn {
      // Shared key column: SetBadgeImpl fills it from a Badge object, and the BadgeID setter fills
      // it from a raw Guid.
      get { return TypedTable.BadgeIDColumn; }
    }

	/// <include file='Documentation/CodeDoc.xml' path='Entities/DataEntity[@name="ImportAirRoleBadge"]/Column[@name="BadgeID"]/*' />     
    [DBDataType(typeof(Guid))]
    public virtual Guid BadgeID {
      get {
				Guid val;
				// Same read path as the other Guid columns.
				if (GetInterceptor<System.Guid>("BadgeID", GetBadgeIDImpl, out val))
					return val;
				else
					return GetBadgeIDImpl();
      }
      set {
        // Stored only when the "BadgeID" interceptor returns false.
        if (!SetInterceptor<System.Guid>("BadgeID", value, SetBadgeIDImpl))
        	SetBadgeIDImpl(value);
      }
    }

		/// <summary>
		/// Standard getter implementation.
		/// </summary>
		private Guid GetBadgeIDImpl() {
			// Read through the same column GetBadgeImpl uses to find the parent.
			return (Guid)GetColumnValue(BadgeIDColumn, typeof(Guid), false);
		}

		/// <summary>
		/// Standard setter implementation.
		/// </summary>
		private void SetBadgeIDImpl(Guid val) {
			// Raises no PropertyChanged itself, whereas SetBadgeImpl announces "Badge" after
			// writing this same column.
			SetColumnValue(BadgeIDColumn, val);
		}

    #endregion BadgeID
    #region CreatedOn

    /// <include file='Documentation/CodeDoc.xml' path='Entities/DataEntity[@name="ImportAirRoleBadge"]/Column[@name="CreatedOn"]/*' />    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn {
      get { return TypedTable.CreatedOnColumn; }
    }

	/// <include file='Documentation/CodeDoc.xml' path='Entities/DataEntity[@name="ImportAirRoleBadge"]/Column[@name="CreatedOn"]/*' />     
    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      get {
				DateTime val;
				// Interceptor first, then the column value cast to DateTime.
				if (GetInterceptor<System.DateTime>("CreatedOn", GetCreatedOnImpl, out val))
					return val;
				else
					return GetCreatedOnImpl();
      }
      set {
        // Stored only when the "CreatedOn" interceptor declines the value.
        if (!SetInterceptor<System.DateTime>("CreatedOn", value, SetCreatedOnImpl))
        	SetCreatedOnImpl(value);
      }
    }

		/// <summary>
		/// Standard getter implementation.
		/// </summary>
		private DateTime GetCreatedOnImpl() {
			// Unboxed like the Guid columns, so a null from GetColumnValue would throw here too.
			return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
		}

		/// <summary>
		/// Standard setter implementation.
		/// </summary>
		private void SetCreatedOnImpl(DateTime val) {
			SetColumnValue(CreatedOnColumn, val);
		}

    #endregion CreatedOn
    #region CreatedBy

    /// <include file='Documentation/CodeDoc.xml' path='Entities/DataEntity[@name="ImportAirRoleBadge"]/Column[@name="CreatedBy"]/*' />    
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn {
      get { return TypedTable.CreatedByColumn; }
    }

	/// <include file='Documentation/CodeDoc.xml' path='Entities/DataEntity[@name="ImportAirRoleBadge"]/Column[@name="CreatedBy"]/*' />     
    [MaxTextLength(85), DBDataType(typeof(string))]
    public virtual string CreatedBy {
      get {
				string val;
				// Interceptor first; when it declines, GetCreatedByImpl reads the column.
				if (GetInterceptor<System.String>("CreatedBy", GetCreatedByImpl, out val))
					return val;
				else
					return GetCreatedByImpl();
      }
      set {
        // Stored only when the "CreatedBy" interceptor returns false; nothing in this setter
        // checks the value against the MaxTextLength of 85.
        if (!SetInterceptor<System.String>("CreatedBy", value, SetCreatedByImpl))
        	SetCreatedByImpl(value);
      }
    }

		/// <summary>
		/// Standard getter implementation.
		/// </summary>
		private string GetCreatedByImpl() {
			// A reference-type cast, so a null from GetColumnValue is returned as null instead of
			// throwing.
			return (string)GetColumnValue(CreatedByColumn, typeof(string), false);
		}

		/// <summary>
		/// Standard setter implementation.
		/// </summary>
		private void SetCreatedByImpl(string val) {
			// Passes the string through as given, including null.
			SetColumnValue(CreatedByColumn, val);
		}

    #endregion CreatedBy
    #endregion Properties
    #region EntityColumns
    #region ImportAirRoleBadgeIDEntityColumn

	/// <summary>
	/// Gets the <see cref="EntityColumn" /> representing the "ImportAirRoleBadge.ImportAirRoleBadgeID" column.
	/// </summary>
	public static readonly EntityColumn ImportAirRoleBadgeIDEntityColumn = new EntityColumn(typeof(ImportAirRoleBadge), "ImportAirRoleBadgeID", typeof(Guid), false, true, false);
    #endregion ImportAirRoleBadgeIDEntityColumn
    #region ImportAirRoleIDEntityColumn

	/// <summary>
	/// Gets the <see cref="EntityColumn" /> representing the "ImportAirRoleBadge.ImportAirRoleID" column.
	/// </summary>
	public static readonly EntityColumn ImportAirRoleIDEntityColumn = new EntityColumn(typeof(ImportAirRoleBadge), "ImportAirRoleID", typeof(Guid), false, false, false);
    #endregion ImportAirRoleIDEntityColumn
    #region BadgeIDEntityColumn

	/// <summary>
	/// Gets the <see cref="EntityColumn" /> representing the "ImportAirRoleBadge.BadgeID" column.
	/// </summary>
	public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(ImportAirRoleBadge), "BadgeID", typeof(Guid), false, false, false);
    #endregion BadgeIDEntityColumn
    #region CreatedOnEntityColumn

	/// <summary>
	/// Gets the <see cref="EntityColumn" /> representing the "ImportAirRoleBadge.CreatedOn" column.
	/// </summary>
	public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ImportAirRoleBadge), "CreatedOn", typeof(DateTime), false, false, false);
    #endregion CreatedOnEntityColumn
    #region CreatedByEntityColumn

	/// <summary>
	/// Gets the <see cref="EntityColumn" /> representing the "ImportAirRoleBadge.CreatedBy" column.
	/// </summary>
	public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ImportAirRoleBadge), "CreatedBy", typeof(string), false, false, false);
    #endregion CreatedByEntityColumn
    #endregion EntityColumns
  }
}
