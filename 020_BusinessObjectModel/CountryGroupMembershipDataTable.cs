using System.Data.Common;
using System.Runtime.Serialization;
using System.ComponentModel;
using System.Xml.Serialization;
using System;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
    #region DataTable
    /// <summary>
    /// Table class for entity <see cref="CountryGroupMembership" />.
    /// <seealso cref="CountryGroupMembership" />
    /// <seealso cref="CountryGroupMembershipDataRow" />
    ///</summary>
    [Serializable]
    [BindingBrowsable(false)]
    public partial class CountryGroupMembershipDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        //Cache column references.
        private DataColumn mCountryCountryGroupIDColumn;
        private DataColumn mCountryIDColumn;
        private DataColumn mCountryGroupIDColumn;
        private DataColumn mRowVersionColumn;
        /// <summary>Constructor for <see cref="CountryGroupMembershipDataTable" />.</summary>
        public CountryGroupMembershipDataTable() {
        }
        /// <summary>Deserialization constructor required by .NET Framework.</summary>
        protected CountryGroupMembershipDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        }
        /// <summary>Factory method that returns a new row associated with the table.</summary>
        /// <param name="pRowBuilder">Row builder.</param>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new CountryGroupMembership(pRowBuilder);
        }
        /// <summary>Returns the entity type associated with this table type.</summary>
        protected override Type GetRowType() {
            return typeof(CountryGroupMembership);
        }
        /// <summary>
        /// For databinding support, delcares a property name that represents the default lookup table for this entity type.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }

        /// <value>Cached column reference for column 'CountryCountryGroupID'.</value>
        public DataColumn CountryCountryGroupIDColumn {
            get {
                if (this.mCountryCountryGroupIDColumn != null) return this.mCountryCountryGroupIDColumn;
                this.mCountryCountryGroupIDColumn = base.GetColumn("CountryCountryGroupID", true);
                return this.mCountryCountryGroupIDColumn;
            }
        }
        /// <value>Cached column reference for column 'CountryID'.</value>
        public DataColumn CountryIDColumn {
            get {
                if (this.mCountryIDColumn != null) return this.mCountryIDColumn;
                this.mCountryIDColumn = base.GetColumn("CountryID", true);
                return this.mCountryIDColumn;
            }
        }
        /// <value>Cached column reference for column 'CountryGroupID'.</value>
        public DataColumn CountryGroupIDColumn {
            get {
                if (this.mCountryGroupIDColumn != null) return this.mCountryGroupIDColumn;
                this.mCountryGroupIDColumn = base.GetColumn("CountryGroupID", true);
                return this.mCountryGroupIDColumn;
            }
        }
        /// <value>Cached column reference for column 'RowVersion'.</value>
        public DataColumn RowVersionColumn {
            get {
                if (this.mRowVersionColumn != null) return this.mRowVersionColumn;
                this.mRowVersionColumn = base.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
            }
        }
    
        /// <summary>Overridden.  See <see cref="EntityTable.CreateTableMappingInfo" />.</summary>
		protected override TableMappingInfo CreateTableMappingInfo() {
		    RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
            tableMappingInfo.SourceOwnerName = @"System";
            tableMappingInfo.SourceTableName = @"CountryGroupMembership";
            tableMappingInfo.ConcurrencyColumnName = @"RowVersion";
            tableMappingInfo.SourceColumnNames = "*";

            System.Data.Common.DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
            columnMappings.Clear();
			columnMappings.Add("CountryCountryGroupID", "CountryCountryGroupID");
            columnMappings.Add("CountryID", "CountryID");
            columnMappings.Add("CountryGroupID", "CountryGroupID");
            columnMappings.Add("RowVersion", "RowVersion");
			return tableMappingInfo;
        }
    
        /// <summary>Overridden.  See <see cref="EntityTable.UpdateTableMappingInfo" />.</summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
    
        /// <summary>Overridden.  See <see cref="EntityTable.InitColumnProperties" />.</summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            this.CountryCountryGroupIDColumn.Caption = @"CountryCountryGroupID";
            this.CountryIDColumn.Caption = @"CountryID";
            this.CountryGroupIDColumn.Caption = @"CountryGroupID";
            this.RowVersionColumn.Caption = @"RowVersion";
        }
    }
    #endregion

    #region DataRow
    /// <summary>
    /// Row class for entity <see cref="CountryGroupMembership" />.&nbsp; Each instance of this class
    /// represents a System.CountryGroupMembership database row.
    /// </summary>
    /// <seealso cref="CountryGroupMembership" />
    /// <seealso cref="CountryGroupMembershipDataTable" />
    [Serializable]
    public abstract partial class CountryGroupMembershipDataRow : CYRETIXBusinessObject, IRdbEntity {
        /// <summary>Constructor for serializable EntityRows.</summary>
        protected CountryGroupMembershipDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }
        /// <summary>Returns the typed table associated with this row.</summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public new CountryGroupMembershipDataTable TypedTable {
            get {
                return (CountryGroupMembershipDataTable)(this.Table);
            }
        }

		/// <summary>Returns the Type of the typed table associated with this row.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static Type GetTableType()
		{
			return typeof(CountryGroupMembershipDataTable);
		}
        /// <summary>
        /// For using a custom WHERE clause as a WHERE EXISTS against the base table.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get {
                return "";
            }
        }
        /// <summary>
        /// For querying to add distinct to SQL, overriding the default value set in EntityTable.
        /// Defaults to false.  Can be overidden by QueryOptions setting.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }


        /// <summary>Related entity of type <see cref="Country" />, where <see cref="CountryIDColumn" /> = 'CountryID'.</summary>
        [RelationProperty("Country_CountryGroupMembership", QueryDirection.ParentQuery)]
        public virtual Country Country {
            get {
                Country value;
                if (this.GetInterceptor<Country>("Country", new PropertyGetterCore<Country>(GetCountryImpl), out value)) 
                    return value; 
                else
                    return GetCountryImpl(); 
            }
            set {
                if (this.SetInterceptor<Country>("Country", value, new PropertySetterCore<Country>(SetCountryImpl)))
                    return;
                SetCountryImpl(value);
            }
        }
        private Country GetCountryImpl() {
            return this.GetParent<Country>(EntityRelations.Country_CountryGroupMembership, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetCountryImpl(Country value) {
            if (value == null) 
                this.SetNull(CountryIDColumn);
            else 
                this.SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("Country"));
        }

        /// <summary>Related entity of type <see cref="CountryGroup" />, where <see cref="CountryGroupIDColumn" /> = 'CountryGroupID'.</summary>
        [RelationProperty("CountryGroup_CountryGroupMembership", QueryDirection.ParentQuery)]
        public virtual CountryGroup CountryGroup {
            get {
                CountryGroup value;
                if (this.GetInterceptor<CountryGroup>("CountryGroup", new PropertyGetterCore<CountryGroup>(GetCountryGroupImpl), out value)) 
                    return value; 
                else
                    return GetCountryGroupImpl(); 
            }
            set {
                if (this.SetInterceptor<CountryGroup>("CountryGroup", value, new PropertySetterCore<CountryGroup>(SetCountryGroupImpl)))
                    return;
                SetCountryGroupImpl(value);
            }
        }
        private CountryGroup GetCountryGroupImpl() {
            return this.GetParent<CountryGroup>(EntityRelations.CountryGroup_CountryGroupMembership, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetCountryGroupImpl(CountryGroup value) {
            if (value == null) 
                this.SetNull(CountryGroupIDColumn);
            else 
                this.SetColumnValue(CountryGroupIDColumn, value, value.CountryGroupIDColumn);
            OnPropertyChanged(new PropertyChangedEventArgs("CountryGroup"));
        }

        /// <summary>Gets the <see cref="CountryGroupMembershipDataTable.CountryCountryGroupIDColumn" /> column value.</summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CountryCountryGroupIDColumn {
            get { return TypedTable.CountryCountryGroupIDColumn; }
        }
        /// <value>Value of 'CountryCountryGroupID' column.</value>
        [DBDataType(typeof(Guid))]
        public virtual Guid CountryCountryGroupID {
            get {
                Guid value;
                if (this.GetInterceptor<Guid>("CountryCountryGroupID", new PropertyGetterCore<Guid>(GetCountryCountryGroupIDImpl), out value)) 
                    return value; 
                else
                    return GetCountryCountryGroupIDImpl(); 
            }
        }
        private Guid GetCountryCountryGroupIDImpl() {
            return (Guid) this.GetColumnValue(this.CountryCountryGroupIDColumn, typeof(Guid), false);
        }

        /// <summary>Gets the <see cref="CountryGroupMembershipDataTable.CountryIDColumn" /> column value.</summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CountryIDColumn {
            get { return TypedTable.CountryIDColumn; }
        }
        /// <value>Value of 'CountryID' column.</value>
        [DBDataType(typeof(Guid))]
        public virtual Guid CountryID {
            get {
                Guid value;
                if (this.GetInterceptor<Guid>("CountryID", new PropertyGetterCore<Guid>(GetCountryIDImpl), out value)) 
                    return value; 
                else
                    return GetCountryIDImpl(); 
            }
            set {
                if (this.SetInterceptor<Guid>("CountryID", value, new PropertySetterCore<Guid>(SetCountryIDImpl)))
                    return;
                SetCountryIDImpl(value);
            }
        }
        private Guid GetCountryIDImpl() {
            return (Guid) this.GetColumnValue(this.CountryIDColumn, typeof(Guid), false);
        }
        private void SetCountryIDImpl(Guid value) {
            this.SetColumnValue(this.CountryIDColumn, value);
        }

        /// <summary>Gets the <see cref="CountryGroupMembershipDataTable.CountryGroupIDColumn" /> column value.</summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CountryGroupIDColumn {
            get { return TypedTable.CountryGroupIDColumn; }
        }
        /// <value>Value of 'CountryGroupID' column.</value>
        [DBDataType(typeof(Guid))]
        public virtual Guid CountryGroupID {
            get {
                Guid value;
                if (this.GetInterceptor<Guid>("CountryGroupID", new PropertyGetterCore<Guid>(GetCountryGroupIDImpl), out value)) 
                    return value; 
                else
                    return GetCountryGroupIDImpl(); 
            }
            set {
                if (this.SetInterceptor<Guid>("CountryGroupID", value, new PropertySetterCore<Guid>(SetCountryGroupIDImpl)))
                    return;
                SetCountryGroupIDImpl(value);
            }
        }
        private Guid GetCountryGroupIDImpl() {
            return (Guid) this.GetColumnValue(this.CountryGroupIDColumn, typeof(Guid), false);
        }
        private void SetCountryGroupIDImpl(Guid value) {
            this.SetColumnValue(this.CountryGroupIDColumn, value);
        }

        /// <summary>Gets the <see cref="CountryGroupMembershipDataTable.RowVersionColumn" /> column value.</summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn {
            get { return TypedTable.RowVersionColumn; }
        }
        /// <value>Value of 'RowVersion' column.</value>
        [DBDataType(typeof(int))]
        public virtual int RowVersion {
            get {
                int value;
                if (this.GetInterceptor<int>("RowVersion", new PropertyGetterCore<int>(GetRowVersionImpl), out value)) 
                    return value; 
                else
                    return GetRowVersionImpl(); 
            }
            set {
                if (this.SetInterceptor<int>("RowVersion", value, new PropertySetterCore<int>(SetRowVersionImpl)))
                    return;
                SetRowVersionImpl(value);
            }
        }
        private int GetRowVersionImpl() {
            return (int) this.GetColumnValue(this.RowVersionColumn, typeof(int), false);
        }
        private void SetRowVersionImpl(int value) {
            this.SetColumnValue(this.RowVersionColumn, value);
        }
        #region EntityColumn definitions.
        /// <summary>Defines an entity column for the 'CountryCountryGroupID' column strongly typed for use in query expressions.</summary>
        public static readonly EntityColumn CountryCountryGroupIDEntityColumn = new EntityColumn(typeof(CountryGroupMembership), "CountryCountryGroupID", typeof(Guid), false, true, false, default(DataSourceAccessType));
        /// <summary>Defines an entity column for the 'CountryID' column strongly typed for use in query expressions.</summary>
        public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(CountryGroupMembership), "CountryID", typeof(Guid), false, false, false, default(DataSourceAccessType));
        /// <summary>Defines an entity column for the 'CountryGroupID' column strongly typed for use in query expressions.</summary>
        public static readonly EntityColumn CountryGroupIDEntityColumn = new EntityColumn(typeof(CountryGroupMembership), "CountryGroupID", typeof(Guid), false, false, false, default(DataSourceAccessType));
        /// <summary>Defines an entity column for the 'RowVersion' column strongly typed for use in query expressions.</summary>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CountryGroupMembership), "RowVersion", typeof(int), false, false, false, default(DataSourceAccessType));
        #endregion    
    }
    #endregion

}
