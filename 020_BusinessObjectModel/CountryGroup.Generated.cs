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
    /// Table class for entity <see cref="CountryGroup" />.
    /// <seealso cref="CountryGroup" />
    /// <seealso cref="CountryGroupDataRow" />
    ///</summary>
    [Serializable]
    [BindingBrowsable(false)]
    public partial class CountryGroupDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        //Cache column references.
        private DataColumn mCountryGroupIDColumn;
        private DataColumn mQuasalixTariffCodeColumn;
        private DataColumn mCountryGroupNameColumn;
        private DataColumn mIsActiveColumn;
        private DataColumn mDescriptionColumn;
        private DataColumn mRowVersionColumn;
        /// <summary>Constructor for <see cref="CountryGroupDataTable" />.</summary>
        public CountryGroupDataTable() {
        }
        /// <summary>Deserialization constructor required by .NET Framework.</summary>
        protected CountryGroupDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        }
        /// <summary>Factory method that returns a new row associated with the table.</summary>
        /// <param name="pRowBuilder">Row builder.</param>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new CountryGroup(pRowBuilder);
        }
        /// <summary>Returns the entity type associated with this table type.</summary>
        protected override Type GetRowType() {
            return typeof(CountryGroup);
        }
        /// <summary>
        /// For databinding support, delcares a property name that represents the default lookup table for this entity type.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                return "default";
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
        /// <value>Cached column reference for column 'QuasalixTariffCode'.</value>
        public DataColumn QuasalixTariffCodeColumn {
            get {
                if (this.mQuasalixTariffCodeColumn != null) return this.mQuasalixTariffCodeColumn;
                this.mQuasalixTariffCodeColumn = base.GetColumn("QuasalixTariffCode", true);
                return this.mQuasalixTariffCodeColumn;
            }
        }
        /// <value>Cached column reference for column 'CountryGroupName'.</value>
        public DataColumn CountryGroupNameColumn {
            get {
                if (this.mCountryGroupNameColumn != null) return this.mCountryGroupNameColumn;
                this.mCountryGroupNameColumn = base.GetColumn("CountryGroupName", true);
                return this.mCountryGroupNameColumn;
            }
        }
        /// <value>Cached column reference for column 'IsActive'.</value>
        public DataColumn IsActiveColumn {
            get {
                if (this.mIsActiveColumn != null) return this.mIsActiveColumn;
                this.mIsActiveColumn = base.GetColumn("IsActive", true);
                return this.mIsActiveColumn;
            }
        }
        /// <value>Cached column reference for column 'Description'.</value>
        public DataColumn DescriptionColumn {
            get {
                if (this.mDescriptionColumn != null) return this.mDescriptionColumn;
                this.mDescriptionColumn = base.GetColumn("Description", true);
                return this.mDescriptionColumn;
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
            tableMappingInfo.SourceTableName = @"CountryGroup";
            tableMappingInfo.ConcurrencyColumnName = @"RowVersion";
            tableMappingInfo.SourceColumnNames = "*";

            System.Data.Common.DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
            columnMappings.Clear();
			columnMappings.Add("CountryGroupID", "CountryGroupID");
            columnMappings.Add("QuasalixTariffCode", "QuasalixTariffCode");
            columnMappings.Add("CountryGroupName", "CountryGroupName");
            columnMappings.Add("IsActive", "IsActive");
            columnMappings.Add("Description", "Description");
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
            this.CountryGroupIDColumn.Caption = @"CountryGroupID";
            this.QuasalixTariffCodeColumn.Caption = @"QuasalixTariffCode";
            this.CountryGroupNameColumn.Caption = @"CountryGroupName";
            this.IsActiveColumn.Caption = @"IsActive";
            this.DescriptionColumn.Caption = @"Description";
            this.RowVersionColumn.Caption = @"RowVersion";
        }
    }
    #endregion

    #region DataRow
    /// <summary>
    /// Row class for entity <see cref="CountryGroup" />.&nbsp; Each instance of this class
    /// represents a System.CountryGroup database row.
    /// </summary>
    /// <seealso cref="CountryGroup" />
    /// <seealso cref="CountryGroupDataTable" />
    [Serializable]
    public abstract partial class CountryGroupDataRow : CYRETIXBusinessObject, IRdbEntity {
        /// <summary>Constructor for serializable EntityRows.</summary>
        protected CountryGroupDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }
        /// <summary>Returns the typed table associated with this row.</summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public new CountryGroupDataTable TypedTable {
            get {
                return (CountryGroupDataTable)(this.Table);
            }
        }

		/// <summary>Returns the Type of the typed table associated with this row.</summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static Type GetTableType()
		{
			return typeof(CountryGroupDataTable);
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


        /// <summary>Related entities of type <see cref="CountryGroupMembership" />, where <see cref="CountryGroupIDColumn" /> = 'CountryGroupID'.</summary>
        [RelationProperty("CountryGroup_CountryGroupMembership", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<CountryGroupMembership> CountryGroupMemberships {
            get {
                ReadOnlyEntityList<CountryGroupMembership> value;
                if (this.GetInterceptor<ReadOnlyEntityList<CountryGroupMembership>>("CountryGroupMemberships", new PropertyGetterCore<ReadOnlyEntityList<CountryGroupMembership>>(GetCountryGroupMembershipsImpl), out value)) 
                    return value; 
                else
                    return GetCountryGroupMembershipsImpl(); 
            }
        }
        private ReadOnlyEntityList<CountryGroupMembership> GetCountryGroupMembershipsImpl() {
            return this.GetManagedChildren<CountryGroupMembership>(EntityRelations.CountryGroup_CountryGroupMembership);
        }

        /// <summary>Gets the <see cref="CountryGroupDataTable.CountryGroupIDColumn" /> column value.</summary>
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
        }
        private Guid GetCountryGroupIDImpl() {
            return (Guid) this.GetColumnValue(this.CountryGroupIDColumn, typeof(Guid), false);
        }

        /// <summary>Gets the <see cref="CountryGroupDataTable.QuasalixTariffCodeColumn" /> column value.</summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn QuasalixTariffCodeColumn {
            get { return TypedTable.QuasalixTariffCodeColumn; }
        }
        /// <value>Value of 'QuasalixTariffCode' column.</value>
        [MaxTextLength(4), DBDataType(typeof(string))]
        public virtual string QuasalixTariffCode {
            get {
                string value;
                if (this.GetInterceptor<string>("QuasalixTariffCode", new PropertyGetterCore<string>(GetQuasalixTariffCodeImpl), out value)) 
                    return value; 
                else
                    return GetQuasalixTariffCodeImpl(); 
            }
            set {
                if (this.SetInterceptor<string>("QuasalixTariffCode", value, new PropertySetterCore<string>(SetQuasalixTariffCodeImpl)))
                    return;
                SetQuasalixTariffCodeImpl(value);
            }
        }
        private string GetQuasalixTariffCodeImpl() {
            return (string) this.GetColumnValue(this.QuasalixTariffCodeColumn, typeof(string), true);
        }
        private void SetQuasalixTariffCodeImpl(string value) {
            this.SetColumnValue(this.QuasalixTariffCodeColumn, value);
        }

        /// <summary>Gets the <see cref="CountryGroupDataTable.CountryGroupNameColumn" /> column value.</summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CountryGroupNameColumn {
            get { return TypedTable.CountryGroupNameColumn; }
        }
        /// <value>Value of 'CountryGroupName' column.</value>
        [MaxTextLength(50), DBDataType(typeof(string))]
        public virtual string CountryGroupName {
            get {
                string value;
                if (this.GetInterceptor<string>("CountryGroupName", new PropertyGetterCore<string>(GetCountryGroupNameImpl), out value)) 
                    return value; 
                else
                    return GetCountryGroupNameImpl(); 
            }
            set {
                if (this.SetInterceptor<string>("CountryGroupName", value, new PropertySetterCore<string>(SetCountryGroupNameImpl)))
                    return;
                SetCountryGroupNameImpl(value);
            }
        }
        private string GetCountryGroupNameImpl() {
            return (string) this.GetColumnValue(this.CountryGroupNameColumn, typeof(string), false);
        }
        private void SetCountryGroupNameImpl(string value) {
            this.SetColumnValue(this.CountryGroupNameColumn, value);
        }

        /// <summary>Gets the <see cref="CountryGroupDataTable.IsActiveColumn" /> column value.</summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn IsActiveColumn {
            get { return TypedTable.IsActiveColumn; }
        }
        /// <value>Value of 'IsActive' column.</value>
        [DBDataType(typeof(bool))]
        public virtual bool IsActive {
            get {
                bool value;
                if (this.GetInterceptor<bool>("IsActive", new PropertyGetterCore<bool>(GetIsActiveImpl), out value)) 
                    return value; 
                else
                    return GetIsActiveImpl(); 
            }
            set {
                if (this.SetInterceptor<bool>("IsActive", value, new PropertySetterCore<bool>(SetIsActiveImpl)))
                    return;
                SetIsActiveImpl(value);
            }
        }
        private bool GetIsActiveImpl() {
            return (bool) this.GetColumnValue(this.IsActiveColumn, typeof(bool), false);
        }
        private void SetIsActiveImpl(bool value) {
            this.SetColumnValue(this.IsActiveColumn, value);
        }

        /// <summary>Gets the <see cref="CountryGroupDataTable.DescriptionColumn" /> column value.</summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DescriptionColumn {
            get { return TypedTable.DescriptionColumn; }
        }
        /// <value>Value of 'Description' column.</value>
        [MaxTextLength(150), DBDataType(typeof(string))]
        public virtual string Description {
            get {
                string value;
                if (this.GetInterceptor<string>("Description", new PropertyGetterCore<string>(GetDescriptionImpl), out value)) 
                    return value; 
                else
                    return GetDescriptionImpl(); 
            }
            set {
                if (this.SetInterceptor<string>("Description", value, new PropertySetterCore<string>(SetDescriptionImpl)))
                    return;
                SetDescriptionImpl(value);
            }
        }
        private string GetDescriptionImpl() {
            return (string) this.GetColumnValue(this.DescriptionColumn, typeof(string), true);
        }
        private void SetDescriptionImpl(string value) {
            this.SetColumnValue(this.DescriptionColumn, value);
        }

        /// <summary>Gets the <see cref="CountryGroupDataTable.RowVersionColumn" /> column value.</summary>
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
        /// <summary>Defines an entity column for the 'CountryGroupID' column strongly typed for use in query expressions.</summary>
        public static readonly EntityColumn CountryGroupIDEntityColumn = new EntityColumn(typeof(CountryGroup), "CountryGroupID", typeof(Guid), false, true, false, default(DataSourceAccessType));
        /// <summary>Defines an entity column for the 'QuasalixTariffCode' column strongly typed for use in query expressions.</summary>
        public static readonly EntityColumn QuasalixTariffCodeEntityColumn = new EntityColumn(typeof(CountryGroup), "QuasalixTariffCode", typeof(string), true, false, false, default(DataSourceAccessType));
        /// <summary>Defines an entity column for the 'CountryGroupName' column strongly typed for use in query expressions.</summary>
        public static readonly EntityColumn CountryGroupNameEntityColumn = new EntityColumn(typeof(CountryGroup), "CountryGroupName", typeof(string), false, false, false, default(DataSourceAccessType));
        /// <summary>Defines an entity column for the 'IsActive' column strongly typed for use in query expressions.</summary>
        public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(CountryGroup), "IsActive", typeof(bool), false, false, false, default(DataSourceAccessType));
        /// <summary>Defines an entity column for the 'Description' column strongly typed for use in query expressions.</summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(CountryGroup), "Description", typeof(string), true, false, false, default(DataSourceAccessType));
        /// <summary>Defines an entity column for the 'RowVersion' column strongly typed for use in query expressions.</summary>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CountryGroup), "RowVersion", typeof(int), false, false, false, default(DataSourceAccessType));
        #endregion    
    }
    #endregion

}
