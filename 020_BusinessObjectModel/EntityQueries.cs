/*
 * Typed entity classes for three database tables, built on a persistence library whose base
 * classes do the column access, parent lookups and table mapping. Each row class reads and writes
 * its columns through a DataTable that caches its DataColumn objects and tells the library how the
 * table maps to its source. Each public row property first offers the access to the library's
 * interceptor through GetInterceptor or SetInterceptor. If the interceptor does not handle it, the
 * property calls a private Impl method that works directly on the column. DepState rows also come
 * with static accessors that load fixed rows by key from a PersistenceManager.
 */
using System;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
    #region DepRoleBadge Entity


    /// <summary>
    /// Abstract base for DepRoleBadge rows. It links one Badge to one DepRoleSetting through the
    /// foreign-key columns BadgeID and DepRoleID, and it carries its own DepRoleBadgeID and a
    /// RowVersion. The concrete DepRoleBadge row type named by the EntityColumn fields derives from
    /// this class.
    /// </summary>
    [System.Serializable]
    public abstract class DepRoleBadgeDataRow : CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// Rows are created only by the owning DataTable through a DataRowBuilder. They are never
        /// built directly, which is why the constructor is protected.
        /// </summary>
        protected DepRoleBadgeDataRow (System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

		/// <summary>
		/// Casts the untyped DataRow.Table to the typed table, so the column accessors below can
		/// reach its cached DataColumn properties. If the row sits in a table of another type, the
		/// cast throws InvalidCastException.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public DepRoleBadgeDataTable 	TypedTable
		{
			get
			{
				return (DepRoleBadgeDataTable) this.Table;
			}
		}

		/// <summary>
		/// Static, so callers can find the matching table type from the row type without having a
		/// row instance.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public static System.Type	GetTableType()
		{
			return typeof (DepRoleBadgeDataTable);
		}

		/// <summary>
		/// Virtual so a derived row type can supply its own filter text. This base returns an empty
		/// string and adds nothing of its own.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual string		SqlWhereClause
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Virtual hook with a false default; a derived row type can override it to return true.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual bool		ForceSqlDistinct
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Parent navigation along the Badge_DepRoleBadge relation. The value is not stored on the
		/// row. Each uncached read resolves it from the BadgeID foreign key, and each write changes
		/// that key.
		/// </summary>
		[FensaFen.Persistence.RelationProperty("Badge_DepRoleBadge", FensaFen.Persistence.QueryDirection.ParentQuery)]
		public virtual Badge 	Badge
		{
			get
			{
				Badge value;
				// Runs the interceptor first, passing the Impl delegate so it can call the default
				// logic itself. A true result means the interceptor has produced the value;
				// otherwise the property falls back to the direct lookup.
				if (this.GetInterceptor<Badge>("Badge", new FensaFen.Persistence.Entity.PropertyGetterCore<Badge>(GetBadgeImpl), out value))
					return value;
				return GetBadgeImpl();
			}
			set
			{
				// SetInterceptor returns true when it has handled the assignment. Only a false
				// result leads to a direct call of SetBadgeImpl, so the key is written once either
				// way.
				if (!this.SetInterceptor<Badge>("Badge", value, new FensaFen.Persistence.Entity.PropertySetterCore<Badge>(SetBadgeImpl)))
					SetBadgeImpl(value);
			}
		}

		/// <summary>
		/// Asks the base class for the parent Badge over the named relation, using the persistence
		/// manager's default query strategy. Whether this reads from cache or the data source
		/// depends on that strategy.
		/// </summary>
		Badge GetBadgeImpl()
		{
			return this.GetParent<Badge>(EntityRelations.Badge_DepRoleBadge, this.PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Keeps the relation and the key consistent by writing only the foreign-key column, never
		/// a stored object reference.
		/// </summary>
		void SetBadgeImpl(Badge value)
		{
			// A null parent clears the link by setting BadgeID to null.
			if (value == null)
			{
				this.SetNull(this.BadgeIDColumn);
			}
			else
			{
				// Copies the parent's BadgeID column value into this row's BadgeID column. For
				// example, assigning a Badge whose BadgeID is G leaves this row's BadgeID equal to
				// G.
				this.SetColumnValue(this.BadgeIDColumn, value, value.BadgeIDColumn);
			}
			// Raised in both branches, under the name "Badge" only. Listeners bound to the BadgeID
			// property get no separate notification from this setter.
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Badge"));
		}

		/// <summary>
		/// Same pattern as Badge, for the DepRoleSetting_DepRoleBadge relation and the DepRoleID
		/// foreign key.
		/// </summary>
		[FensaFen.Persistence.RelationProperty("DepRoleSetting_DepRoleBadge", FensaFen.Persistence.QueryDirection.ParentQuery)]
		public virtual DepRoleSetting 	DepRoleSetting
		{
			get
			{
				DepRoleSetting value;
				if (this.GetInterceptor<DepRoleSetting>("DepRoleSetting", new FensaFen.Persistence.Entity.PropertyGetterCore<DepRoleSetting>(GetDepRoleSettingImpl), out value))
					return value;
				return GetDepRoleSettingImpl();
			}
			set
			{
				if (!this.SetInterceptor<DepRoleSetting>("DepRoleSetting", value, new FensaFen.Persistence.Entity.PropertySetterCore<DepRoleSetting>(SetDepRoleSettingImpl)))
					SetDepRoleSettingImpl(value);
			}
		}

		DepRoleSetting GetDepRoleSettingImpl()
		{
			return this.GetParent<DepRoleSetting>(EntityRelations.DepRoleSetting_DepRoleBadge, this.PersistenceManager.DefaultQueryStrategy);
		}

		/// <summary>
		/// Null clears DepRoleID. Otherwise the parent's DepRoleID value is copied in, and the
		/// change is announced under the name "DepRoleSetting".
		/// </summary>
		void SetDepRoleSettingImpl(DepRoleSetting value)
		{
			if (value == null)
			{
				this.SetNull(this.DepRoleIDColumn);
			}
			else
			{
				this.SetColumnValue(this.DepRoleIDColumn, value, value.DepRoleIDColumn);
			}
			this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DepRoleSetting"));
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual System.Data.DataColumn	DepRoleBadgeIDColumn
		{
			get
			{
				return this.TypedTable.DepRoleBadgeIDColumn;
			}
		}

		/// <summary>
		/// Has a getter only, unlike DepRoleID, BadgeID and RowVersion, so the ID cannot be
		/// assigned through this class. Its EntityColumn below is also the only one with the second
		/// boolean flag set to true.
		/// </summary>
		[FensaFen.Util.DBDataType(typeof(Guid))]
		public virtual System.Guid 	DepRoleBadgeID
		{
			get
			{
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("DepRoleBadgeID", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(GetDepRoleBadgeIDImpl), out value))
					return value;
				return GetDepRoleBadgeIDImpl();
			}
		}

		System.Guid GetDepRoleBadgeIDImpl()
		{
			// Reads the column through the base class and casts the result to Guid. The third
			// argument is passed as false in every column read in this file.
			return ((System.Guid) this.GetColumnValue(this.DepRoleBadgeIDColumn, typeof(System.Guid), false));
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual System.Data.DataColumn	DepRoleIDColumn
		{
			get
			{
				return this.TypedTable.DepRoleIDColumn;
			}
		}

		/// <summary>
		/// Raw foreign-key value behind the DepRoleSetting relation. Setting it directly changes
		/// which parent that property resolves to, but it raises no PropertyChanged for
		/// "DepRoleSetting".
		/// </summary>
		[FensaFen.Util.DBDataType(typeof(Guid))]
		public virtual System.Guid 	DepRoleID
		{
			get
			{
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("DepRoleID", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(GetDepRoleIDImpl), out value))
					return value;
				return GetDepRoleIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Guid>("DepRoleID", value, new FensaFen.Persistence.Entity.PropertySetterCore<System.Guid>(SetDepRoleIDImpl)))
					SetDepRoleIDImpl(value);
			}
		}

		System.Guid GetDepRoleIDImpl()
		{
			return ((System.Guid) this.GetColumnValue(this.DepRoleIDColumn, typeof(System.Guid), false));
		}

		/// <summary>
		/// Writes only the column. This differs from SetDepRoleSettingImpl, which also raises a
		/// change notification.
		/// </summary>
		void SetDepRoleIDImpl(System.Guid value)
		{
			this.SetColumnValue(this.DepRoleIDColumn, value);
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual System.Data.DataColumn	BadgeIDColumn
		{
			get
			{
				return this.TypedTable.BadgeIDColumn;
			}
		}

		/// <summary>
		/// Raw foreign-key value behind the Badge relation. Direct writes here bypass the "Badge"
		/// change event that the relation setter raises.
		/// </summary>
		[FensaFen.Util.DBDataType(typeof(Guid))]
		public virtual System.Guid 	BadgeID
		{
			get
			{
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("BadgeID", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(GetBadgeIDImpl), out value))
					return value;
				return GetBadgeIDImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Guid>("BadgeID", value, new FensaFen.Persistence.Entity.PropertySetterCore<System.Guid>(SetBadgeIDImpl)))
					SetBadgeIDImpl(value);
			}
		}

		System.Guid GetBadgeIDImpl()
		{
			return ((System.Guid) this.GetColumnValue(this.BadgeIDColumn, typeof(System.Guid), false));
		}

		void SetBadgeIDImpl(System.Guid value)
		{
			this.SetColumnValue(this.BadgeIDColumn, value);
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual System.Data.DataColumn	RowVersionColumn
		{
			get
			{
				return this.TypedTable.RowVersionColumn;
			}
		}

		/// <summary>
		/// Declared as the concurrency column on the DepState mapping, and it is also writable on
		/// this row. Changing it by hand alters the version value that the row carries.
		/// </summary>
		[FensaFen.Util.DBDataType(typeof(Int32))]
		public virtual System.Int32 	RowVersion
		{
			get
			{
				System.Int32 value;
				if (this.GetInterceptor<System.Int32>("RowVersion", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Int32>(GetRowVersionImpl), out value))
					return value;
				return GetRowVersionImpl();
			}
			set
			{
				if (!this.SetInterceptor<System.Int32>("RowVersion", value, new FensaFen.Persistence.Entity.PropertySetterCore<System.Int32>(SetRowVersionImpl)))
					SetRowVersionImpl(value);
			}
		}

		System.Int32 GetRowVersionImpl()
		{
			return ((System.Int32) this.GetColumnValue(this.RowVersionColumn, typeof(System.Int32), false));
		}

		void SetRowVersionImpl(System.Int32 value)
		{
			this.SetColumnValue(this.RowVersionColumn, value);
		}

        /// <summary>
        /// Static column descriptors, each naming the concrete entity type, the column name, its
        /// CLR type and ReadWrite access. These let code refer to a column without holding a row or
        /// a table.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn DepRoleBadgeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(DepRoleBadge), "DepRoleBadgeID", typeof(Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn DepRoleIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(DepRoleBadge), "DepRoleID", typeof(Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn BadgeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(DepRoleBadge), "BadgeID", typeof(Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(DepRoleBadge), "RowVersion", typeof(Int32), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    }
    #endregion

    #region DepState Entity


    /// <summary>
    /// Typed table for DepState rows. It creates DepState instances, maps the table to its source,
    /// and caches its three DataColumn objects.
    /// </summary>
    [FensaFen.Util.BindingBrowsable(false)]
    [System.Serializable]
    public class DepStateDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        public DepStateDataTable () {}
        protected DepStateDataTable (System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base (pInfo, pContext) {}
		/// <summary>
		/// DataTable calls this for every new row, so each row in this table is a DepState. That is
		/// what makes the cast in DepStateDataRow.TypedTable succeed.
		/// </summary>
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
			return new DepState(pRowBuilder);
		}

		protected override System.Type GetRowType() {
			return typeof (DepState);
		}

        /// <summary>
        /// Names the data-source key the library uses for this table. Both tables in this file
        /// return the same key.
        /// </summary>
        public override string 	DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }

		/// <summary>
		/// Lazily looks up the column by name on first use and caches it in the field below. For
		/// example, the first read calls GetColumn("DepStateID", true), and every later read
		/// returns the stored column without another lookup.
		/// </summary>
		public System.Data.DataColumn 	DepStateIDColumn
		{
			get
			{
				// If GetColumn ever returned null, this check would stay false, and the lookup
				// would run again on every read.
				if (this.mDepStateIDColumn != null)
				{
					return this.mDepStateIDColumn;
				}
				this.mDepStateIDColumn = GetColumn("DepStateID", true);
				return this.mDepStateIDColumn;
			}
		}
		/// <summary>
		/// Backing cache for DepStateIDColumn. It is empty until the first read of that property.
		/// </summary>
		private System.Data.DataColumn mDepStateIDColumn;

		public System.Data.DataColumn 	DescriptionColumn
		{
			get
			{
				if (this.mDescriptionColumn != null)
				{
					return this.mDescriptionColumn;
				}
				this.mDescriptionColumn = GetColumn("Description", true);
				return this.mDescriptionColumn;
			}
		}
		private System.Data.DataColumn mDescriptionColumn;

		public System.Data.DataColumn 	RowVersionColumn
		{
			get
			{
				if (this.mRowVersionColumn != null)
				{
					return this.mRowVersionColumn;
				}
				this.mRowVersionColumn = GetColumn("RowVersion", true);
				return this.mRowVersionColumn;
			}
		}
		private System.Data.DataColumn mRowVersionColumn;

		/// <summary>
		/// Builds the mapping from this DataTable to its source table: the owner, the table name,
		/// the concurrency column and a one-to-one column map.
		/// </summary>
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
		{
			FensaFen.Persistence.Rdb.RdbTableMappingInfo tableMapInfo = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
			tableMapInfo.SourceOwnerName = "Dep";
			tableMapInfo.SourceTableName =	"DepState";
			// Names RowVersion as the concurrency column of DepState, the same column the row
			// class exposes as read-only.
			tableMapInfo.ConcurrencyColumnName = "RowVersion";
			// Passes "*" as the source column list. The explicit column mappings that follow still
			// decide which DataColumns are filled.
			tableMapInfo.SourceColumnNames = "*";
			System.Data.Common.DataColumnMappingCollection columnMaps = tableMapInfo.TableMapping.ColumnMappings;
			// Clears the mapping collection before adding entries, so repeated calls cannot leave
			// stale or duplicate mappings behind.
			columnMaps.Clear();
			// Each mapping pairs identical source and DataSet names, so a column keeps its
			// database name inside the DataTable.
			columnMaps.Add("DepStateID", "DepStateID");
			columnMaps.Add("Description", "Description");
			columnMaps.Add("RowVersion", "RowVersion");
			return tableMapInfo;
		}

		/// <summary>
		/// Adds no behaviour of its own; it only calls the base implementation.
		/// </summary>
		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Calls the base first, then sets each caption to the raw column name. Reading each column
		/// property here also fills its cache.
		/// </summary>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			this.DepStateIDColumn.Caption = "DepStateID";
			this.DescriptionColumn.Caption = "Description";
			this.RowVersionColumn.Caption = "RowVersion";
		}
    }

	/// <summary>
	/// Abstract base for DepState rows, read-only in this class. Its static accessors return
	/// well-known DepState rows by fixed key. The IEntityEnum marker tags the type as an
	/// enumeration-like entity.
	/// </summary>
	[System.Serializable]
	public abstract class DepStateDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum
	{
		protected DepStateDataRow (System.Data.DataRowBuilder pRowBuilder) : base (pRowBuilder) {}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public DepStateDataTable 	TypedTable
		{
			get
			{
				return (DepStateDataTable) this.Table;
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		public static System.Type	GetTableType()
		{
			return typeof (DepStateDataTable);
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual string		SqlWhereClause
		{
			get
			{
				return "";
			}
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual bool		ForceSqlDistinct
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Delegates to the table's cached column. Every row therefore shares one DataColumn
		/// instance and does not look it up again.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual System.Data.DataColumn	DepStateIDColumn
		{
			get
			{
				return this.TypedTable.DepStateIDColumn;
			}
		}

		/// <summary>
		/// Exposed read-only, as are Description and RowVersion. This row class offers no setters,
		/// so a state row's values cannot be changed through it.
		/// </summary>
		[FensaFen.Util.DBDataType(typeof(Guid))]
		public virtual System.Guid 	DepStateID
		{
			get
			{
				System.Guid value;
				if (this.GetInterceptor<System.Guid>("DepStateID", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(GetDepStateIDImpl), out value))
					return value;
				return GetDepStateIDImpl();
			}
		}

		System.Guid GetDepStateIDImpl()
		{
			return ((System.Guid) this.GetColumnValue(this.DepStateIDColumn, typeof(System.Guid), false));
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual System.Data.DataColumn	DescriptionColumn
		{
			get
			{
				return this.TypedTable.DescriptionColumn;
			}
		}

		/// <summary>
		/// Declares a 50-character limit as metadata for other code to read. The getter itself does
		/// not check or trim the length.
		/// </summary>
		[FensaFen.Util.MaxTextLength(50)]
		[FensaFen.Util.DBDataType(typeof(string))]
		public virtual string	Description
		{
			get
			{
				string value;
				if (this.GetInterceptor<string>("Description", new FensaFen.Persistence.Entity.PropertyGetterCore<string>(GetDescriptionImpl), out value))
					return value;
				return GetDescriptionImpl();
			}
		}

		/// <summary>
		/// Casts the stored value to string. The outcome for a database null depends on what the
		/// base GetColumnValue returns for it.
		/// </summary>
		string GetDescriptionImpl()
		{
			return ((string) this.GetColumnValue(this.DescriptionColumn, typeof(string), false));
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
		[FensaFen.Util.BindingBrowsable(false)]
		public virtual System.Data.DataColumn	RowVersionColumn
		{
			get
			{
				return this.TypedTable.RowVersionColumn;
			}
		}

		/// <summary>
		/// Exposes the concurrency column read-only, unlike DepRoleBadge, where RowVersion has a
		/// setter.
		/// </summary>
		[FensaFen.Util.DBDataType(typeof(Int32))]
		public virtual System.Int32 	RowVersion
		{
			get
			{
				System.Int32 value;
				if (this.GetInterceptor<System.Int32>("RowVersion", new FensaFen.Persistence.Entity.PropertyGetterCore<System.Int32>(GetRowVersionImpl), out value))
					return value;
				return GetRowVersionImpl();
			}
		}

		System.Int32 GetRowVersionImpl()
		{
			return ((System.Int32) this.GetColumnValue(this.RowVersionColumn, typeof(System.Int32), false));
		}

        /// <summary>
        /// Convenience overload that uses the process-wide default PersistenceManager. Each
        /// parameterless accessor below follows this pattern and delegates to its manager-taking
        /// twin.
        /// </summary>
        public static DepState AwaitingCustomsStatus () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return AwaitingCustomsStatus(manager);
        }

        /// <summary>
        /// Loads the DepState row whose primary key is a fixed GUID string, then casts the result
        /// to DepState. Taking the manager as a parameter lets callers resolve the state inside
        /// their own manager rather than the default one.
        /// </summary>
        public static DepState AwaitingCustomsStatus (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "2fad05d8-5779-4839-a137-9e8400d6bf0f", true));
        }

        public static DepState NoDeclarationMade () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return NoDeclarationMade(manager);
        }

        /// <summary>
        /// Every state accessor builds a new PrimaryKey and calls GetEntity on each call. The
        /// method name is the only link between each state and its key.
        /// </summary>
        public static DepState NoDeclarationMade (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "7e2e4fc0-f388-44ae-9c1d-9e8400e967d8", true));
        }

        public static DepState DepartedInland () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return DepartedInland(manager);
        }

        public static DepState DepartedInland (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "9b01a7de-908e-4de8-a1d6-9e8400e99547", true));
        }

        public static DepState DeclarationErrorDetectedByAnotherSystem () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return DeclarationErrorDetectedByAnotherSystem(manager);
        }

        public static DepState DeclarationErrorDetectedByAnotherSystem (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "adad4a73-601f-4707-9f76-9e8400e9a89c", true));
        }

        public static DepState DeclarationReprocessingError () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return DeclarationReprocessingError(manager);
        }

        public static DepState DeclarationReprocessingError (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "304334fa-e0bf-4316-983d-9e8400e9bf3e", true));
        }

        public static DepState AwaitingRelease () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return AwaitingRelease(manager);
        }

        public static DepState AwaitingRelease (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "89cb21e1-e822-492d-96e9-9e8400e9e199", true));
        }

        public static DepState CancellationRequested () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return CancellationRequested(manager);
        }

        public static DepState CancellationRequested (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "9aea8a2f-6e3b-4d37-9d6b-9e8400e9ee56", true));
        }

        public static DepState Detained () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return Detained(manager);
        }

        public static DepState Detained (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "99c092b6-aa21-49c9-a940-9e8400e9fc53", true));
        }

        public static DepState Queried () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return Queried(manager);
        }

        public static DepState Queried (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "ce6a7a61-9880-44d4-b93a-9e8400ea0414", true));
        }

        public static DepState PermittedToProgress () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return PermittedToProgress(manager);
        }

        public static DepState PermittedToProgress (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "8738f15b-4f12-43f2-8951-9e8400ea11fa", true));
        }

        public static DepState Departed () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return Departed(manager);
        }

        public static DepState Departed (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "8d23bf1f-c131-40d4-9103-9e8400ea1bc9", true));
        }

        public static DepState SeizedDestroyedOrReleasedToQueensWarehouse () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return SeizedDestroyedOrReleasedToQueensWarehouse(manager);
        }

        public static DepState SeizedDestroyedOrReleasedToQueensWarehouse (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "49603228-4f58-4255-b390-9e8400ea26a2", true));
        }

        public static DepState DeclarationCancelled () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return DeclarationCancelled(manager);
        }

        public static DepState DeclarationCancelled (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "43434da8-a41f-4280-a430-9e8400ea3645", true));
        }

        public static DepState RequestToCancelDeclaration () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return RequestToCancelDeclaration(manager);
        }

        public static DepState RequestToCancelDeclaration (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "0913e099-421e-4894-af6e-9e8400ea40e8", true));
        }

        public static DepState ConsolidationOpen () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return ConsolidationOpen(manager);
        }

        public static DepState ConsolidationOpen (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "fcdf9eb5-f1f9-48b1-af45-9e8400ea4d39", true));
        }

        public static DepState ConsolidationStatusUnknown () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return ConsolidationStatusUnknown(manager);
        }

        public static DepState ConsolidationStatusUnknown (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "3dc95af2-c3e8-4dd8-b9b7-9ee500defd56", true));
        }

        public static DepState AwaitingWithdrawal () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return AwaitingWithdrawal(manager);
        }

        public static DepState AwaitingWithdrawal (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "563e89f0-498f-4cac-afee-9f120097954a", true));
        }

        /// <summary>
        /// The same key-based lookup as the other states. Callers compare or assign these rows
        /// rather than hard-coding the key strings themselves.
        /// </summary>
        public static DepState Created () {
            FensaFen.Persistence.PersistenceManager manager = FensaFen.Persistence.PersistenceManager.DefaultManager;
            return Created(manager);
        }

        public static DepState Created (FensaFen.Persistence.PersistenceManager pManager) {
            return (DepState) pManager.GetEntity(new FensaFen.Persistence.PrimaryKey(typeof(DepState), "c9bba0ba-c420-4cb4-a854-a15800a46e0f", true));
        }

        /// <summary>
        /// Descriptors for the three DepState columns. As in DepRoleBadge, only the ID descriptor
        /// sets the second boolean flag to true.
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn DepStateIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(DepState), "DepStateID", typeof(Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(DepState), "Description", typeof(String), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(DepState), "RowVersion", typeof(Int32), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    }
    #endregion

    #region DistributedClientSetting Entity


    /// <summary>
    /// Concrete, sealed row type for DistributedClientSetting. All of its column logic comes from
    /// DistributedClientSettingDataRow.
    /// </summary>
    [System.Serializable]
    public sealed class DistributedClientSetting : DistributedClientSettingDataRow
    {
        /// <summary>
        /// Private parameterless constructor that chains to the builder constructor with a null
        /// builder. It cannot be reached from outside the class.
        /// </summary>
        private DistributedClientSetting () : this(null) {}
        public DistributedClientSetting (System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }

    /// <summary>
    /// Typed table for DistributedClientSetting. It follows the same lazy column caching and
    /// mapping pattern as DepStateDataTable, with different owner and table names.
    /// </summary>
    [FensaFen.Util.BindingBrowsable(false)]
    [System.Serializable]
    public class DistributedClientSettingDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        public DistributedClientSettingDataTable () {}
        protected DistributedClientSettingDataTable (System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base (pInfo, pContext) {}
		protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
			return new DistributedClientSetting(pRowBuilder);
		}

		protected override System.Type GetRowType() {
			return typeof (DistributedClientSetting);
		}

        public override string 	DataSourceKeyName
        {
            get
            {
                return "default";
            }
        }

		public System.Data.DataColumn 	DistributedClientSettingIDColumn
		{
			get
			{
				if (this.mDistributedClientSettingIDColumn != null)
				{
					return this.mDistributedClientSettingIDColumn;
				}
				this.mDistributedClientSettingIDColumn = GetColumn("DistributedClientSettingID", true);
				return this.mDistributedClientSettingIDColumn;
			}
		}
		private System.Data.DataColumn mDistributedClientSettingIDColumn;

		public System.Data.DataColumn 	UniqueKeyColumn
		{
			get
			{
				if (this.mUniqueKeyColumn != null)
				{
					return this.mUniqueKeyColumn;
				}
				this.mUniqueKeyColumn = GetColumn("UniqueKey", true);
				return this.mUniqueKeyColumn;
			}
		}
		private System.Data.DataColumn mUniqueKeyColumn;

		public System.Data.DataColumn 	SettingColumn
		{
			get
			{
				if (this.mSettingColumn != null)
				{
					return this.mSettingColumn;
				}
				this.mSettingColumn = GetColumn("Setting", true);
				return this.mSettingColumn;
			}
		}
		private System.Data.DataColumn mSettingColumn;

		/// <summary>
		/// Maps the table to the owner "System" and the table "DistributedClientSetting", with
		/// one-to-one mappings for its three columns.
		/// </summary>
		protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
		{
			FensaFen.Persistence.Rdb.RdbTableMappingInfo tableMapInfo = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
			tableMapInfo.SourceOwnerName = "System";
			tableMapInfo.SourceTableName =	"DistributedClientSetting";
			// Unlike DepState, this mapping names no concurrency column and maps no RowVersion
			// column at all.
			tableMapInfo.ConcurrencyColumnName = "";
			tableMapInfo.SourceColumnNames = "*";
			System.Data.Common.DataColumnMappingCollection columnMaps = tableMapInfo.TableMapping.ColumnMappings;
			columnMaps.Clear();
			columnMaps.Add("DistributedClientSettingID", "DistributedClientSettingID");
			columnMaps.Add("UniqueKey", "UniqueKey");
			columnMaps.Add("Setting", "Setting");
			return tableMapInfo;
		}

		protected override void UpdateTableMappingInfo()
		{
			base.UpdateTableMappingInfo();
		}

		/// <summary>
		/// Sets each caption to its column name, exactly as the DepState table does. Touching each
		/// column property here also fills its cache.
		/// </summary>
		public override void InitColumnProperties()
		{
			base.InitColumnProperties();
			this.DistributedClientSettingIDColumn.Caption = "DistributedClientSettingID";
			this.UniqueKeyColumn.Caption = "UniqueKey";
			this.SettingColumn.Caption = "Setting";
		}
    }
    #endregion
}
