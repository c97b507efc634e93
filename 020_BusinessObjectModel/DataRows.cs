/*
 * Defines typed ADO.NET row and table classes that map the NctsControlRoleSetting,
 * Ncts.NctsCountryGroupCountry and Ncts.NctsCountryGroup tables onto the FensaFen persistence
 * layer. A table class builds its rows through NewRowFromBuilder as sealed concrete types derived
 * from abstract DataRow classes. A row property finds its DataColumn through TypedTable, whose
 * column getters look the column up by name once and cache it. Every property first offers the
 * read or write to an interceptor, falling back to a private Impl method that reads or writes the
 * column. Relation properties fetch a parent row with the default query strategy and set a foreign
 * key by copying the parent's key column. Each table's mapping info binds its columns to a source
 * table, and NctsCountryGroup adds RowVersion as a concurrency column that each update raises by
 * one.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlTypes;
    using System.Runtime.Serialization;

    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;

    // from table NctsControlRoleSetting
    #region NctsControlRoleSettingDataRow
    /// <summary>
    /// Represents a row of data in the NctsControlRoleSetting table.
    /// </summary>
    [global::System.Serializable]
    public abstract class NctsControlRoleSettingDataRow : global::CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// Protected, so only a concrete derived class can create a row, passing along the builder
        /// that ADO.NET supplies when the owning table creates a new row.
        /// </summary>
        protected NctsControlRoleSettingDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        #region Public Methods

        /// <summary>
        /// 	Gets the table.
        /// </summary>
        /// <value>The table.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public NctsControlRoleSettingDataTable TypedTable
        {
            // The cast throws InvalidCastException unless the row belongs to a
            // NctsControlRoleSettingDataTable, and every column property below depends on it, so
            // the row must be attached to that table type.
            get { return (NctsControlRoleSettingDataTable)this.Table; }
        }
        // This function is an inheritance from EntityBase and overriding this is required
        // so that.NET's reflection will work correctly in cases where type info is not available.
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new static Type GetTableType()
        {
            // Hidden with new and static so callers can learn the table class from the row type
            // alone, without an instance.
            return typeof(NctsControlRoleSettingDataTable);
        }

        /// <summary>
        /// 	This allows for a custom Sql where clause when fetching from the database w/o FetchStrategy.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause
        {
            // The same value comes back for every instance; a derived type overrides this virtual
            // property to supply its own clause.
            get { return @""; }
        }

        /// <summary>
        /// 	This forces a select distinct be used instead of just select when fetching w/o FetchStrategy.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct
        {
            // Virtual like SqlWhereClause, so a derived row type can turn distinct selection on
            // for its own fetches.
            get { return false; }
        }
        #endregion

        #region Relations

        /// <summary>
        /// Gets NctsControlRole (NctsControlRole).
        /// </summary>
        [RelationProperty("NctsControlRole_NctsControlRoleSetting", QueryDirection.ParentQuery)]
        public virtual NctsControlRole NctsControlRole
        {
            get
            {
                NctsControlRole interceptor;
                // GetInterceptor receives the property name and a delegate to the real getter.
                // When it returns true, its out value is used as is. Otherwise the next line reads
                // through GetNctsControlRoleImpl directly.
                if (GetInterceptor<NctsControlRole>("NctsControlRole", () => GetNctsControlRoleImpl(), out interceptor)) return interceptor;
                return GetNctsControlRoleImpl();
            }

            set
            {
                // SetInterceptor gets the new value and a callback that performs the real write. A
                // false result means the write was not handled, so the Impl is called here
                // instead.
                if (!SetInterceptor<NctsControlRole>("NctsControlRole", value, (innerValue) => SetNctsControlRoleImpl(innerValue)))
                {
                    SetNctsControlRoleImpl (value);
                }
            }
        }
        private NctsControlRole GetNctsControlRoleImpl ()
        {
            // Resolves the parent row over the named entity relation, using the persistence
            // manager's default query strategy rather than one chosen by the caller.
            return GetParent<NctsControlRole>(
                EntityRelations.NctsControlRole_NctsControlRoleSetting,
                        PersistenceManager.DefaultQueryStrategy);
        }

        private void SetNctsControlRoleImpl (NctsControlRole value)
        {
            // A null parent clears the foreign key. Otherwise the three-argument overload copies
            // the parent's NctsControlRoleIDColumn value into this row's RoleIDColumn.
            if (value == null)
                SetNull(RoleIDColumn);
            else
                SetColumnValue(RoleIDColumn, value, value.NctsControlRoleIDColumn);

            // Raised only after the column write, so listeners read the new key. The scalar
            // setters below do not raise this event themselves.
            OnPropertyChanged(new PropertyChangedEventArgs("NctsControlRole"));
        }


        /// <summary>
        /// Gets Gateway (DefaultGateway).
        /// </summary>
        [RelationProperty("Gateway_NctsControlRoleSetting", QueryDirection.ParentQuery)]
        public virtual Gateway DefaultGateway
        {
            get
            {
                Gateway interceptor;
                // Follows the same interceptor-first pattern as NctsControlRole, keyed by the
                // property name "DefaultGateway".
                if (GetInterceptor<Gateway>("DefaultGateway", () => GetDefaultGatewayImpl(), out interceptor)) return interceptor;
                return GetDefaultGatewayImpl();
            }

            set
            {
                if (!SetInterceptor<Gateway>("DefaultGateway", value, (innerValue) => SetDefaultGatewayImpl(innerValue)))
                {
                    SetDefaultGatewayImpl (value);
                }
            }
        }
        private Gateway GetDefaultGatewayImpl ()
        {
            // Fetches the Gateway parent through the Gateway_NctsControlRoleSetting relation with
            // the default query strategy.
            return GetParent<Gateway>(
                EntityRelations.Gateway_NctsControlRoleSetting,
                        PersistenceManager.DefaultQueryStrategy);
        }

        private void SetDefaultGatewayImpl (Gateway value)
        {
            // Clears DefaultGatewayIDColumn for null. Otherwise it copies the gateway's
            // GatewayIDColumn value into it, so DefaultGatewayID afterwards equals that gateway's
            // key.
            if (value == null)
                SetNull(DefaultGatewayIDColumn);
            else
                SetColumnValue(DefaultGatewayIDColumn, value, value.GatewayIDColumn);

            OnPropertyChanged(new PropertyChangedEventArgs("DefaultGateway"));
        }


        /// <summary>
        /// Gets NctsRole (NctsRole).
        /// </summary>
        [RelationProperty("NctsRole_NctsControlRoleSetting", QueryDirection.ParentQuery)]
        public virtual NctsRole NctsRole
        {
            get
            {
                NctsRole interceptor;
                if (GetInterceptor<NctsRole>("NctsRole", () => GetNctsRoleImpl(), out interceptor)) return interceptor;
                return GetNctsRoleImpl();
            }

            set
            {
                if (!SetInterceptor<NctsRole>("NctsRole", value, (innerValue) => SetNctsRoleImpl(innerValue)))
                {
                    SetNctsRoleImpl (value);
                }
            }
        }
        private NctsRole GetNctsRoleImpl ()
        {
            // Fetches the NctsRole parent through the NctsRole_NctsControlRoleSetting relation
            // with the default query strategy.
            return GetParent<NctsRole>(
                EntityRelations.NctsRole_NctsControlRoleSetting,
                        PersistenceManager.DefaultQueryStrategy);
        }

        private void SetNctsRoleImpl (NctsRole value)
        {
            // Writes the same RoleIDColumn that SetNctsControlRoleImpl writes, but copies from the
            // parent's RoleIDColumn rather than its NctsControlRoleIDColumn. Assigning either
            // relation therefore overwrites the other's key value, and the last assignment wins.
            if (value == null)
                SetNull(RoleIDColumn);
            else
                SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);

            OnPropertyChanged(new PropertyChangedEventArgs("NctsRole"));
        }
        #endregion

        #region Columns

        #region NctsControlRoleIDColumn

        /// <summary>
        /// 	Gets DataColumn for NctsControlRoleID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NctsControlRoleIDColumn
        {
            // Delegates to the table's cached column, so repeated calls do not repeat the name
            // lookup.
            get { return TypedTable.NctsControlRoleIDColumn; }
        }

        /// <summary>
        /// NctsControlRoleID.
        /// </summary>
        [DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid NctsControlRoleID
        {
            get
            {
                System.Guid interceptor;
                // The only scalar property here without a setter. Its EntityColumn entry is also
                // the only one whose fifth constructor argument is true.
                if (GetInterceptor<System.Guid>("NctsControlRoleID", () => GetNctsControlRoleIDImpl(), out interceptor)) return interceptor;
                return GetNctsControlRoleIDImpl();
            }
        }
        private System.Guid GetNctsControlRoleIDImpl()
        {
            // Asks GetColumnValue for a Guid and unboxes the result. The same read path serves all
            // the Guid properties of this row.
            return (System.Guid)this.GetColumnValue(NctsControlRoleIDColumn, typeof(System.Guid), false);
        }
        #endregion

        #region RoleIDColumn
        /// <summary>
        /// 	Gets DataColumn for RoleID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn RoleIDColumn
        {
            get { return TypedTable.RoleIDColumn; }
        }

        /// <summary>
        /// RoleID.
        /// </summary>
        [DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid RoleID
        {
            get
            {
                System.Guid interceptor;
                if (GetInterceptor<System.Guid>("RoleID", () => GetRoleIDImpl(), out interceptor)) return interceptor;
                return GetRoleIDImpl();
            }

            set
            {
                // Follows the interceptor-first pattern; SetRoleIDImpl runs only when
                // SetInterceptor reports the write unhandled.
                if (!SetInterceptor<System.Guid>("RoleID", value, (innerValue) => SetRoleIDImpl(innerValue)))
                {
                    SetRoleIDImpl (value);
                }
            }
        }
        private System.Guid GetRoleIDImpl()
        {
            return (System.Guid)this.GetColumnValue(RoleIDColumn, typeof(System.Guid), false);
        }

        private void SetRoleIDImpl(System.Guid value)
        {
            // The two-argument overload stores the Guid directly. Unlike the relation setters, it
            // raises no PropertyChanged event of its own.
            this.SetColumnValue(RoleIDColumn, value);
        }
        #endregion

        #region DefaultGatewayIDColumn
        /// <summary>
        /// 	Gets DataColumn for DefaultGatewayID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DefaultGatewayIDColumn
        {
            // Same column that SetDefaultGatewayImpl writes, so changing DefaultGatewayID and
            // assigning DefaultGateway both land in one field.
            get { return TypedTable.DefaultGatewayIDColumn; }
        }

        /// <summary>
        /// DefaultGatewayID.
        /// </summary>
        [DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid DefaultGatewayID
        {
            get
            {
                System.Guid interceptor;
                if (GetInterceptor<System.Guid>("DefaultGatewayID", () => GetDefaultGatewayIDImpl(), out interceptor)) return interceptor;
                return GetDefaultGatewayIDImpl();
            }

            set
            {
                if (!SetInterceptor<System.Guid>("DefaultGatewayID", value, (innerValue) => SetDefaultGatewayIDImpl(innerValue)))
                {
                    SetDefaultGatewayIDImpl (value);
                }
            }
        }
        private System.Guid GetDefaultGatewayIDImpl()
        {
            return (System.Guid)this.GetColumnValue(DefaultGatewayIDColumn, typeof(System.Guid), false);
        }

        private void SetDefaultGatewayIDImpl(System.Guid value)
        {
            // Writes the raw Guid with no check that a matching Gateway row exists.
            this.SetColumnValue(DefaultGatewayIDColumn, value);
        }
        #endregion

        #region RowVersionColumn
        /// <summary>
        /// 	Gets DataColumn for RowVersion.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn
        {
            // Resolved from the typed table like the other columns.
            get { return TypedTable.RowVersionColumn; }
        }

        /// <summary>
        /// RowVersion.
        /// </summary>
        [DBDataTypeAttribute(typeof(Int32))]
        public virtual Int32 RowVersion
        {
            get
            {
                Int32 interceptor;
                if (GetInterceptor<Int32>("RowVersion", () => GetRowVersionImpl(), out interceptor)) return interceptor;
                return GetRowVersionImpl();
            }

            set
            {
                // RowVersion is publicly settable on this row, and the write goes straight to the
                // column through SetRowVersionImpl.
                if (!SetInterceptor<Int32>("RowVersion", value, (innerValue) => SetRowVersionImpl(innerValue)))
                {
                    SetRowVersionImpl (value);
                }
            }
        }
        private Int32 GetRowVersionImpl()
        {
            // Reads the column as Int32 and unboxes it; the pattern matches the Guid getters with
            // a different type.
            return (Int32)this.GetColumnValue(RowVersionColumn, typeof(Int32), false);
        }

        private void SetRowVersionImpl(Int32 value)
        {
            this.SetColumnValue(RowVersionColumn, value);
        }
        #endregion
        #endregion

        #region EntityColumns

        /// <summary>
        /// EntityColumn for 'NctsControlRoleID'
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn NctsControlRoleIDEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(NctsControlRoleSetting), "NctsControlRoleID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// EntityColumn for 'RoleID'
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn RoleIDEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(NctsControlRoleSetting), "RoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// EntityColumn for 'DefaultGatewayID'
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn DefaultGatewayIDEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(NctsControlRoleSetting), "DefaultGatewayID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// EntityColumn for 'RowVersion'
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(NctsControlRoleSetting), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
        #endregion
    }
    #endregion

    // from table Ncts.NctsCountryGroup
    #region NctsCountryGroup
    [global::System.Serializable]
    public sealed partial class NctsCountryGroup : NctsCountryGroupDataRow
    {
        /// <summary>
        /// Private parameterless constructor that forwards a null builder to the public one. The
        /// cast picks the DataRowBuilder overload.
        /// </summary>
        NctsCountryGroup() : this((DataRowBuilder) null) {}
        /// <summary>
        /// Called by NctsCountryGroupDataTable.NewRowFromBuilder, which is how each row of that
        /// table gets this concrete type.
        /// </summary>
        public NctsCountryGroup (DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    }
    #endregion
    #region NctsCountryGroupCountry
    [global::System.Serializable]
    public sealed partial class NctsCountryGroupCountry : NctsCountryGroupCountryDataRow
    {
        /// <summary>
        /// Mirrors the NctsCountryGroup constructors: the private constructor forwards a null
        /// builder.
        /// </summary>
        NctsCountryGroupCountry() : this((DataRowBuilder) null) {}
        /// <summary>
        /// Called by NctsCountryGroupCountryDataTable.NewRowFromBuilder for each new row.
        /// </summary>
        public NctsCountryGroupCountry (DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    }
    #endregion


    // from table Ncts.NctsCountryGroupCountry
    #region NctsCountryGroupCountryDataTable
    /// <summary>
    /// Represents the strongly named DataTable class for that holds NctsCountryGroupCountryDataRow items.
    /// </summary>
    [global::System.Serializable]
    [BindingBrowsable(false)]
    public partial class NctsCountryGroupCountryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        /// <summary>
        /// Public parameterless constructor for creating an empty table in code.
        /// </summary>
        public NctsCountryGroupCountryDataTable() {}
        /// <summary>
        /// Standard DataTable deserialization constructor. It hands the stream state to the base so
        /// the Serializable table can be restored.
        /// </summary>
        protected NctsCountryGroupCountryDataTable(SerializationInfo pInfo, StreamingContext pContext) : base (pInfo, pContext) {}

        /// <summary>
        /// ADO.NET's DataTable.NewRow calls this override, so every row this table creates is a
        /// NctsCountryGroupCountry. The TypedTable cast on the row side relies on that pairing.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            return new NctsCountryGroupCountry(pRowBuilder);
        }

        /// <summary>
        /// Must name the same class that NewRowFromBuilder creates, otherwise the table reports a
        /// row type different from the rows it actually builds.
        /// </summary>
        protected override System.Type GetRowType()
        {
            return typeof(NctsCountryGroupCountry);
        }

        /// <summary>
        /// Gets the DataSourceKeyName, corresponds to an entry in App.config that controls the datasource the
        /// NctsCountryGroupCountryDataTable should read and write to.
        /// </summary>
        public override string DataSourceKeyName
        {
            // Both table classes here return the same key, so they read and write through one
            // configured data source.
            get { return "default"; }
        }

        #region Columns
        #region NctsCountryGroupCountryIDColumn

        /// <summary>
        /// Stays null until the first read of NctsCountryGroupCountryIDColumn, then holds the
        /// looked-up column.
        /// </summary>
        private DataColumn mNctsCountryGroupCountryIDColumn;

        /// <summary>
        /// Gets the NctsCountryGroupCountryIDColumn.
        /// </summary>
        public DataColumn NctsCountryGroupCountryIDColumn
        {
            get
            {
                // Returns the cached column when present. If GetColumn returned null earlier, the
                // lookup simply runs again on the next call.
                if (mNctsCountryGroupCountryIDColumn != null) return mNctsCountryGroupCountryIDColumn;
                mNctsCountryGroupCountryIDColumn = GetColumn("NctsCountryGroupCountryID", true);
                return mNctsCountryGroupCountryIDColumn;
            }
        }
        #endregion

        #region NctsCountryGroupIDColumn

        private DataColumn mNctsCountryGroupIDColumn;

        /// <summary>
        /// Gets the NctsCountryGroupIDColumn.
        /// </summary>
        public DataColumn NctsCountryGroupIDColumn
        {
            get
            {
                if (mNctsCountryGroupIDColumn != null) return mNctsCountryGroupIDColumn;
                mNctsCountryGroupIDColumn = GetColumn("NctsCountryGroupID", true);
                return mNctsCountryGroupIDColumn;
            }
        }
        #endregion

        #region CountryIDColumn

        private DataColumn mCountryIDColumn;

        /// <summary>
        /// Gets the CountryIDColumn.
        /// </summary>
        public DataColumn CountryIDColumn
        {
            get
            {
                if (mCountryIDColumn != null) return mCountryIDColumn;
                mCountryIDColumn = GetColumn("CountryID", true);
                return mCountryIDColumn;
            }
        }
        #endregion
        #endregion

        #region TableMapping
        protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo ()
        {
            // Binds the table to source owner Ncts and source table NctsCountryGroupCountry,
            // matching the schema-qualified name above the class.
            RdbTableMappingInfo tableMapping =
                new RdbTableMappingInfo(this) { SourceOwnerName = "Ncts", SourceTableName = "NctsCountryGroupCountry" };

            // Set to an empty name, whereas NctsCountryGroupDataTable names RowVersion here; this
            // table defines no RowVersion column.
            tableMapping.ConcurrencyColumnName = "";
            // Selects every source column; the mappings below then decide which of them reach the
            // DataTable.
            tableMapping.SourceColumnNames = "*";

            System.Data.Common.DataColumnMappingCollection columnMappingCollection = tableMapping.TableMapping.ColumnMappings;
            // Clearing first removes any mappings already present, so only the three added below
            // remain.
            columnMappingCollection.Clear();

            // ColumnMappings.Add takes the source column name first and the DataSet column name
            // second; each column keeps its own name on both sides.
            columnMappingCollection.Add("NctsCountryGroupCountryID", "NctsCountryGroupCountryID");
            columnMappingCollection.Add("NctsCountryGroupID", "NctsCountryGroupID");
            columnMappingCollection.Add("CountryID", "CountryID");

            return tableMapping;
        }

        protected override void UpdateTableMappingInfo()
        {
            // Only calls the base, so no column-update expressions are added, in contrast to
            // NctsCountryGroupDataTable.
            base.UpdateTableMappingInfo();
        }

        #endregion
        #region InitColumnProperties
        public override void InitColumnProperties()
        {
            // The base runs first, then each caption is set to the column's own name. Reading each
            // property here also fills the column caches.
            base.InitColumnProperties();

            NctsCountryGroupCountryIDColumn.Caption = "NctsCountryGroupCountryID";
            NctsCountryGroupIDColumn.Caption = "NctsCountryGroupID";
            CountryIDColumn.Caption = "CountryID";
        }
        #endregion
    }
    #endregion

    #region NctsCountryGroupCountryDataRow
    /// <summary>
    /// Represents a row of data in the NctsCountryGroupCountry table.
    /// </summary>
    [global::System.Serializable]
    public abstract class NctsCountryGroupCountryDataRow : global::CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject, IRdbEntity
    {
        /// <summary>
        /// Protected, so only NctsCountryGroupCountry builds instances, through
        /// NctsCountryGroupCountryDataTable.NewRowFromBuilder.
        /// </summary>
        protected NctsCountryGroupCountryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        #region Public Methods

        /// <summary>
        /// 	Gets the table.
        /// </summary>
        /// <value>The table.</value>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public NctsCountryGroupCountryDataTable TypedTable
        {
            // Throws InvalidCastException unless the row belongs to a
            // NctsCountryGroupCountryDataTable; all column properties below go through it.
            get { return (NctsCountryGroupCountryDataTable)this.Table; }
        }
        // This function is an inheritance from EntityBase and overriding this is required
        // so that.NET's reflection will work correctly in cases where type info is not available.
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new static Type GetTableType()
        {
            // Gives the table class from the row type alone, hiding the inherited static with new.
            return typeof(NctsCountryGroupCountryDataTable);
        }

        /// <summary>
        /// 	This allows for a custom Sql where clause when fetching from the database w/o FetchStrategy.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause
        {
            // Returns the same value for every instance; override this virtual property to supply
            // a clause.
            get { return @""; }
        }

        /// <summary>
        /// 	This forces a select distinct be used instead of just select when fetching w/o FetchStrategy.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct
        {
            // Virtual default; a derived row type can override it to request distinct selection.
            get { return false; }
        }
        #endregion

        #region Relations

        /// <summary>
        /// Gets Country (Country).
        /// </summary>
        [RelationProperty("Country_NctsCountryGroupCountry", QueryDirection.ParentQuery)]
        public virtual Country Country
        {
            get
            {
                Country interceptor;
                // Interceptor-first read; GetCountryImpl runs only when GetInterceptor returns
                // false.
                if (GetInterceptor<Country>("Country", () => GetCountryImpl(), out interceptor)) return interceptor;
                return GetCountryImpl();
            }

            set
            {
                if (!SetInterceptor<Country>("Country", value, (innerValue) => SetCountryImpl(innerValue)))
                {
                    SetCountryImpl (value);
                }
            }
        }
        private Country GetCountryImpl ()
        {
            // Fetches the Country parent over Country_NctsCountryGroupCountry with the default
            // query strategy.
            return GetParent<Country>(
                EntityRelations.Country_NctsCountryGroupCountry,
                        PersistenceManager.DefaultQueryStrategy);
        }

        private void SetCountryImpl (Country value)
        {
            // Null clears CountryIDColumn. Otherwise the Country's own CountryIDColumn value is
            // copied in, so CountryID then equals that country's key.
            if (value == null)
                SetNull(CountryIDColumn);
            else
                SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);

            // Raised after the key is written, naming the relation property rather than CountryID.
            OnPropertyChanged(new PropertyChangedEventArgs("Country"));
        }


        /// <summary>
        /// Gets NctsCountryGroup (NctsCountryGroup).
        /// </summary>
        [RelationProperty("NctsCountryGroup_NctsCountryGroupCountry", QueryDirection.ParentQuery)]
        public virtual NctsCountryGroup NctsCountryGroup
        {
            get
            {
                NctsCountryGroup interceptor;
                // Same interceptor-first pattern, keyed by "NctsCountryGroup".
                if (GetInterceptor<NctsCountryGroup>("NctsCountryGroup", () => GetNctsCountryGroupImpl(), out interceptor)) return interceptor;
                return GetNctsCountryGroupImpl();
            }

            set
            {
                if (!SetInterceptor<NctsCountryGroup>("NctsCountryGroup", value, (innerValue) => SetNctsCountryGroupImpl(innerValue)))
                {
                    SetNctsCountryGroupImpl (value);
                }
            }
        }
        private NctsCountryGroup GetNctsCountryGroupImpl ()
        {
            // Fetches the owning group over NctsCountryGroup_NctsCountryGroupCountry with the
            // default query strategy.
            return GetParent<NctsCountryGroup>(
                EntityRelations.NctsCountryGroup_NctsCountryGroupCountry,
                        PersistenceManager.DefaultQueryStrategy);
        }

        private void SetNctsCountryGroupImpl (NctsCountryGroup value)
        {
            // Null clears NctsCountryGroupIDColumn. Otherwise it copies the group's
            // NctsCountryGroupIDColumn value, linking this country entry to that group.
            if (value == null)
                SetNull(NctsCountryGroupIDColumn);
            else
                SetColumnValue(NctsCountryGroupIDColumn, value, value.NctsCountryGroupIDColumn);

            // Listeners of NctsCountryGroup are told after the foreign key changes; direct writes
            // to NctsCountryGroupID do not raise this.
            OnPropertyChanged(new PropertyChangedEventArgs("NctsCountryGroup"));
        }
        #endregion

        #region Columns

        #region NctsCountryGroupCountryIDColumn

        /// <summary>
        /// 	Gets DataColumn for NctsCountryGroupCountryID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NctsCountryGroupCountryIDColumn
        {
            // Returns the table's cached column, as all column properties of this row do.
            get { return TypedTable.NctsCountryGroupCountryIDColumn; }
        }

        /// <summary>
        /// NctsCountryGroupCountryID.
        /// </summary>
        [DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid NctsCountryGroupCountryID
        {
            get
            {
                System.Guid interceptor;
                // Read-only: the key column has no setter, and its EntityColumn entry is the only
                // one with the fifth constructor argument set to true.
                if (GetInterceptor<System.Guid>("NctsCountryGroupCountryID", () => GetNctsCountryGroupCountryIDImpl(), out interceptor)) return interceptor;
                return GetNctsCountryGroupCountryIDImpl();
            }
        }
        private System.Guid GetNctsCountryGroupCountryIDImpl()
        {
            // Requests a Guid from GetColumnValue and unboxes it.
            return (System.Guid)this.GetColumnValue(NctsCountryGroupCountryIDColumn, typeof(System.Guid), false);
        }
        #endregion

        #region NctsCountryGroupIDColumn
        /// <summary>
        /// 	Gets DataColumn for NctsCountryGroupID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NctsCountryGroupIDColumn
        {
            get { return TypedTable.NctsCountryGroupIDColumn; }
        }

        /// <summary>
        /// NctsCountryGroupID.
        /// </summary>
        [DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid NctsCountryGroupID
        {
            get
            {
                System.Guid interceptor;
                if (GetInterceptor<System.Guid>("NctsCountryGroupID", () => GetNctsCountryGroupIDImpl(), out interceptor)) return interceptor;
                return GetNctsCountryGroupIDImpl();
            }

            set
            {
                // SetNctsCountryGroupIDImpl runs only when the interceptor reports the write
                // unhandled.
                if (!SetInterceptor<System.Guid>("NctsCountryGroupID", value, (innerValue) => SetNctsCountryGroupIDImpl(innerValue)))
                {
                    SetNctsCountryGroupIDImpl (value);
                }
            }
        }
        private System.Guid GetNctsCountryGroupIDImpl()
        {
            return (System.Guid)this.GetColumnValue(NctsCountryGroupIDColumn, typeof(System.Guid), false);
        }

        private void SetNctsCountryGroupIDImpl(System.Guid value)
        {
            // Stores the Guid directly with no PropertyChanged event and no lookup of the group
            // row.
            this.SetColumnValue(NctsCountryGroupIDColumn, value);
        }
        #endregion

        #region CountryIDColumn
        /// <summary>
        /// 	Gets DataColumn for CountryID.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CountryIDColumn
        {
            get { return TypedTable.CountryIDColumn; }
        }

        /// <summary>
        /// CountryID.
        /// </summary>
        [DBDataTypeAttribute(typeof(System.Guid))]
        public virtual System.Guid CountryID
        {
            get
            {
                System.Guid interceptor;
                if (GetInterceptor<System.Guid>("CountryID", () => GetCountryIDImpl(), out interceptor)) return interceptor;
                return GetCountryIDImpl();
            }

            set
            {
                // Interceptor-first write, falling back to SetCountryIDImpl.
                if (!SetInterceptor<System.Guid>("CountryID", value, (innerValue) => SetCountryIDImpl(innerValue)))
                {
                    SetCountryIDImpl (value);
                }
            }
        }
        private System.Guid GetCountryIDImpl()
        {
            return (System.Guid)this.GetColumnValue(CountryIDColumn, typeof(System.Guid), false);
        }

        private void SetCountryIDImpl(System.Guid value)
        {
            // Writes the raw key; the Country relation setter writes this same column.
            this.SetColumnValue(CountryIDColumn, value);
        }
        #endregion
        #endregion

        #region EntityColumns

        /// <summary>
        /// EntityColumn for 'NctsCountryGroupCountryID'
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn NctsCountryGroupCountryIDEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(NctsCountryGroupCountry), "NctsCountryGroupCountryID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// EntityColumn for 'NctsCountryGroupID'
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn NctsCountryGroupIDEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(NctsCountryGroupCountry), "NctsCountryGroupID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// EntityColumn for 'CountryID'
        /// </summary>
        public static readonly FensaFen.Persistence.EntityColumn CountryIDEntityColumn =
            new FensaFen.Persistence.EntityColumn(typeof(NctsCountryGroupCountry), "CountryID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        #endregion
    }
    #endregion


    // from table Ncts.NctsCountryGroup
    #region NctsCountryGroupDataTable
    /// <summary>
    /// Represents the strongly named DataTable class for that holds NctsCountryGroupDataRow items.
    /// </summary>
    [global::System.Serializable]
    [BindingBrowsable(false)]
    public partial class NctsCountryGroupDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
    {
        /// <summary>
        /// Public parameterless constructor for building an empty table in code.
        /// </summary>
        public NctsCountryGroupDataTable() {}
        /// <summary>
        /// DataTable deserialization constructor that passes the serialized state to the base.
        /// </summary>
        protected NctsCountryGroupDataTable(SerializationInfo pInfo, StreamingContext pContext) : base (pInfo, pContext) {}

        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
        {
            // Every row this table creates through NewRow is a NctsCountryGroup, the sealed class
            // defined above.
            return new NctsCountryGroup(pRowBuilder);
        }

        protected override System.Type GetRowType()
        {
            // Kept in step with NewRowFromBuilder so the reported and the actual row type agree.
            return typeof(NctsCountryGroup);
        }

        /// <summary>
        /// Gets the DataSourceKeyName, corresponds to an entry in App.config that controls the datasource the
        /// NctsCountryGroupDataTable should read and write to.
        /// </summary>
        public override string DataSourceKeyName
        {
            // Same data source key as NctsCountryGroupCountryDataTable.
            get { return "default"; }
        }

        #region Columns
        #region NctsCountryGroupIDColumn

        /// <summary>
        /// Null until NctsCountryGroupIDColumn is first read.
        /// </summary>
        private DataColumn mNctsCountryGroupIDColumn;

        /// <summary>
        /// Gets the NctsCountryGroupIDColumn.
        /// </summary>
        public DataColumn NctsCountryGroupIDColumn
        {
            get
            {
                // Cached after the first successful GetColumn; a null result leads to a fresh
                // lookup on each call.
                if (mNctsCountryGroupIDColumn != null) return mNctsCountryGroupIDColumn;
                mNctsCountryGroupIDColumn = GetColumn("NctsCountryGroupID", true);
                return mNctsCountryGroupIDColumn;
            }
        }
        #endregion

        #region CountryGroupCodeColumn

        /// <summary>
        /// Caches the CountryGroupCode column the same way.
        /// </summary>
        private DataColumn mCountryGroupCodeColumn;

        /// <summary>
        /// Gets the CountryGroupCodeColumn.
        /// </summary>
        public DataColumn CountryGroupCodeColumn
        {
            get
            {
                if (mCountryGroupCodeColumn != null) return mCountryGroupCodeColumn;
                mCountryGroupCodeColumn = GetColumn("CountryGroupCode", true);
                return mCountryGroupCodeColumn;
            }
        }
        #endregion

        #region CountryIDColumn

        /// <summary>
        /// Caches the CountryID column, which this table holds in addition to the CountryID in the
        /// country-group-country table.
        /// </summary>
        private DataColumn mCountryIDColumn;

        /// <summary>
        /// Gets the CountryIDColumn.
        /// </summary>
        public DataColumn CountryIDColumn
        {
            get
            {
                if (mCountryIDColumn != null) return mCountryIDColumn;
                mCountryIDColumn = GetColumn("CountryID", true);
                return mCountryIDColumn;
            }
        }
        #endregion

        #region RowVersionColumn

        /// <summary>
        /// Caches the RowVersion column used for concurrency below.
        /// </summary>
        private DataColumn mRowVersionColumn;

        /// <summary>
        /// Gets the RowVersionColumn.
        /// </summary>
        public DataColumn RowVersionColumn
        {
            get
            {
                // Looked up by the same name that CreateTableMappingInfo passes as
                // ConcurrencyColumnName.
                if (mRowVersionColumn != null) return mRowVersionColumn;
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }
        #endregion
        #endregion

        #region TableMapping
        protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo ()
        {
            // Binds the table to source owner Ncts and source table NctsCountryGroup.
            RdbTableMappingInfo tableMapping =
                new RdbTableMappingInfo(this) { SourceOwnerName = "Ncts", SourceTableName = "NctsCountryGroup" };

            // Names RowVersion as the concurrency column; the update expression for it is added in
            // UpdateTableMappingInfo.
            tableMapping.ConcurrencyColumnName = "RowVersion";
            tableMapping.SourceColumnNames = "*";

            System.Data.Common.DataColumnMappingCollection columnMappingCollection = tableMapping.TableMapping.ColumnMappings;
            // Clears existing mappings so that only the four columns added below map, each to a
            // column of the same name.
            columnMappingCollection.Clear();

            columnMappingCollection.Add("NctsCountryGroupID", "NctsCountryGroupID");
            columnMappingCollection.Add("CountryGroupCode", "CountryGroupCode");
            columnMappingCollection.Add("CountryID", "CountryID");
            columnMappingCollection.Add("RowVersion", "RowVersion");

            return tableMapping;
        }

        protected override void UpdateTableMappingInfo()
        {
            // The entry is written after the base call, so it replaces any RowVersion entry the
            // base may have set. In SQL, RowVersion+1 is the stored value plus one, so a row
            // stored with 7 would hold 8 after an update that uses it.
            base.UpdateTableMappingInfo();
            // Allow definition of Conditional Concurrency Check
            TableMappingInfo.ColumnUpdateMap["RowVersion"] = @"RowVersion+1";
        }

        #endregion
        #region InitColumnProperties
        public override void InitColumnProperties()
        {
            // Calls the base first, then sets each caption to its column name; this also fills all
            // four column caches.
            base.InitColumnProperties();

            NctsCountryGroupIDColumn.Caption = "NctsCountryGroupID";
            CountryGroupCodeColumn.Caption = "CountryGroupCode";
            CountryIDColumn.Caption = "CountryID";
            RowVersionColumn.Caption = "RowVersion";
        }
        #endregion
    }
    #endregion
}
