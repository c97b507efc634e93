/*
 * Maps rows of a source table named ItemFavouritesConfiguration onto typed objects that carry a
 * Guid identifier, three text fields and a boolean flag. The data table creates
 * ItemFavouritesConfiguration instances as its rows. It looks up its five DataColumn objects by
 * name on first use and caches them, and it builds a mapping that pairs each table column with a
 * source column of the same name. The row class reads and writes values through those cached
 * columns. Each access is first offered to an interceptor keyed by the column name, and the column
 * is read or written directly only when the interceptor declines. Static EntityColumn fields
 * describe the same five columns for entity queries.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.Security.Permissions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel {
    /// <summary>
    /// Concrete row type of the table below; NewRowFromBuilder and GetRowType both name it, so
    /// every row the table creates is of this class.
    /// </summary>
    [Serializable]
    public sealed class ItemFavouritesConfiguration : ItemFavouritesConfigurationDataRow {

        /// <summary>
        /// Forwards to the builder constructor with a null builder; being private, it cannot be
        /// used to create rows from outside the class.
        /// </summary>
        private ItemFavouritesConfiguration() : this(null) {}

        /// <summary>
        /// Reached from the table's NewRowFromBuilder, which hands over the builder the table
        /// supplies.
        /// </summary>
        public ItemFavouritesConfiguration(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    }

    // Strongly typed collection of domain objects.
    [Serializable]
    [BindingBrowsable(false)]
    public class ItemFavouritesConfigurationDataTable : CyretixBusinessObjectDataTable, IRdbTable {

        public ItemFavouritesConfigurationDataTable() {
        }
  
        #region Serialization Code
        protected ItemFavouritesConfigurationDataTable(SerializationInfo pInfo, 
          StreamingContext pContext) : base(pInfo, pContext) {}
        #endregion     
    
        /// <summary>
        /// Must stay in step with GetRowType below, which reports the same type for the rows
        /// produced here.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new ItemFavouritesConfiguration(pRowBuilder); 
        }

        protected override Type GetRowType() {
            return typeof(ItemFavouritesConfiguration);          
        }

        public override string DataSourceKeyName {
            get {return "default";}
        }

        
        #region Column Properties
        /// <summary>
        /// Cached column, null until ItemFavouritesConfigurationIDColumn is first read.
        /// </summary>
        private DataColumn mItemFavouritesConfigurationIDColumn;
        /// <summary>Gets and sets the ItemFavouritesConfigurationID column.</summary>
        public DataColumn ItemFavouritesConfigurationIDColumn {
            // The name is looked up with GetColumn once and the result is reused afterwards. The
            // same name string also appears in CreateTableMappingInfo, in the row's interceptor
            // key and in the EntityColumn, so a rename must touch all of them.
            get {
                if (mItemFavouritesConfigurationIDColumn != null) {return mItemFavouritesConfigurationIDColumn;}
                mItemFavouritesConfigurationIDColumn = GetColumn("ItemFavouritesConfigurationID", true);
                return mItemFavouritesConfigurationIDColumn;
            }
        }

        private DataColumn mPropertyUriColumn;
        /// <summary>Gets and sets the PropertyUri column.</summary>
        public DataColumn PropertyUriColumn {
            get {
                if (mPropertyUriColumn != null) {return mPropertyUriColumn;}
                mPropertyUriColumn = GetColumn("PropertyUri", true);
                return mPropertyUriColumn;
            }
        }

        private DataColumn mPropertyNameColumn;
        /// <summary>Gets and sets the PropertyName column.</summary>
        public DataColumn PropertyNameColumn {
            get {
                if (mPropertyNameColumn != null) {return mPropertyNameColumn;}
                mPropertyNameColumn = GetColumn("PropertyName", true);
                return mPropertyNameColumn;
            }
        }

        private DataColumn mPropertyPathColumn;
        /// <summary>Gets and sets the PropertyPath column.</summary>
        public DataColumn PropertyPathColumn {
            get {
                if (mPropertyPathColumn != null) {return mPropertyPathColumn;}
                mPropertyPathColumn = GetColumn("PropertyPath", true);
                return mPropertyPathColumn;
            }
        }

        /// <summary>
        /// As with the other columns, later reads return the cached object and never call GetColumn
        /// again.
        /// </summary>
        private DataColumn mIsStoredColumn;
        /// <summary>Gets and sets the IsStored column.</summary>
        public DataColumn IsStoredColumn {
            get {
                if (mIsStoredColumn != null) {return mIsStoredColumn;}
                mIsStoredColumn = GetColumn("IsStored", true);
                return mIsStoredColumn;
            }
        }

        #endregion



        #region TableMappingInfo Property
        /// <summary>
        /// Builds the mapping on demand. The source side names owner "System" and table
        /// "ItemFavouritesConfiguration", and the target side pairs the five columns by identical
        /// names.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            var tmi = new RdbTableMappingInfo(this);
            // source mapping
            tmi.SourceOwnerName = "System";
            tmi.SourceTableName = "ItemFavouritesConfiguration";
            tmi.ConcurrencyColumnName = "";
            tmi.SourceColumnNames = "*";

            // target mapping
            var cols = tmi.TableMapping.ColumnMappings;
            // Clearing first leaves the mapping with exactly the five pairs added below, whatever
            // the new RdbTableMappingInfo started with.
            cols.Clear();

            // Both arguments are identical for every column, so a name change on either side means
            // editing only the matching argument.
            cols.Add("ItemFavouritesConfigurationID", "ItemFavouritesConfigurationID");
            cols.Add("PropertyUri", "PropertyUri");
            cols.Add("PropertyName", "PropertyName");
            cols.Add("PropertyPath", "PropertyPath");
            cols.Add("IsStored", "IsStored");

            return tmi;
        }

        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        #endregion

        /// <summary>
        /// Calls the base first, then sets each caption to the column's own name. Reading each
        /// column property here also fills its cache if it is still empty.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            ItemFavouritesConfigurationIDColumn.Caption = "ItemFavouritesConfigurationID"; 
            PropertyUriColumn.Caption = "PropertyUri"; 
            PropertyNameColumn.Caption = "PropertyName"; 
            PropertyPathColumn.Caption = "PropertyPath"; 
            IsStoredColumn.Caption = "IsStored"; 
        }
    }

    // Domain object class that wraps a data row.
    [Serializable]
    public abstract class ItemFavouritesConfigurationDataRow : CyretixBusinessObject, IRdbEntity {

        /// <summary>
        /// Protected, so rows are only built through subclasses such as the sealed
        /// ItemFavouritesConfiguration.
        /// </summary>
        protected ItemFavouritesConfigurationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { 
        }

        #region Type Accessor 
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public new ItemFavouritesConfigurationDataTable TypedTable {
            // Direct cast of the base table: it returns null when the row has no table and throws
            // InvalidCastException when the table is of another type.
            get { return (ItemFavouritesConfigurationDataTable) base.Table; }
        }
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType()  {
            return typeof(ItemFavouritesConfigurationDataTable);
        }
        #endregion

        #region Sql Properties and Methods
        /// <summary>
        /// Both SQL properties return constants here, and ItemFavouritesConfiguration does not
        /// override them.
        /// </summary>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get { return ""; }
        }
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get { return false; }
        }
        #endregion
        #region Properties
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn ItemFavouritesConfigurationIDColumn { get { return TypedTable.ItemFavouritesConfigurationIDColumn; } }
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid ItemFavouritesConfigurationID { get {
            System.Guid value;
            // GetInterceptor receives the column name, a callback to the direct read and an out
            // slot. When it returns true, that value is returned as is; otherwise the column is
            // read directly.
            if (this.GetInterceptor("ItemFavouritesConfigurationID", () => GetItemFavouritesConfigurationIDImpl(), out value))
                return value;
            return GetItemFavouritesConfigurationIDImpl();
        } }
        System.Guid GetItemFavouritesConfigurationIDImpl() {
            // Unboxes the stored value to Guid; a null result makes the cast throw, and so does a
            // value of another type.
            return (System.Guid)(GetColumnValue(ItemFavouritesConfigurationIDColumn, typeof(System.Guid), false));
        }
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn PropertyUriColumn { get { return TypedTable.PropertyUriColumn; } }
        /// <summary>
        /// Declared text limits differ per field: 100 here, 35 for PropertyName and 256 for
        /// PropertyPath.
        /// </summary>
        [MaxTextLength(100)]
        [DBDataType(typeof(string))]
        public virtual string PropertyUri {
            get {
                string value;
                if (this.GetInterceptor("PropertyUri", () => GetPropertyUriImpl(), out value))
                    return value;
                return GetPropertyUriImpl();
            }
            set {
                // Mirrors the getter: SetInterceptor gets the name, the new value and a callback
                // that writes the column. The direct write happens only when it returns false, so
                // a true result means the interceptor has taken over the write.
                if (!this.SetInterceptor("PropertyUri", value, (v) => SetPropertyUriImpl(v))) 
                    SetPropertyUriImpl(value);
            }
        }
        string GetPropertyUriImpl() {
            // A null result passes through the string cast as null, unlike the Guid and bool
            // unboxing casts.
            return (string)(GetColumnValue(PropertyUriColumn, typeof(string), false));
        }
        void SetPropertyUriImpl(string value) {
            SetColumnValue(PropertyUriColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn PropertyNameColumn { get { return TypedTable.PropertyNameColumn; } }
        [MaxTextLength(35)]
        [DBDataType(typeof(string))]
        public virtual string PropertyName {
            get {
                string value;
                if (this.GetInterceptor("PropertyName", () => GetPropertyNameImpl(), out value))
                    return value;
                return GetPropertyNameImpl();
            }
            set {
                if (!this.SetInterceptor("PropertyName", value, (v) => SetPropertyNameImpl(v))) 
                    SetPropertyNameImpl(value);
            }
        }
        string GetPropertyNameImpl() {
            return (string)(GetColumnValue(PropertyNameColumn, typeof(string), false));
        }
        void SetPropertyNameImpl(string value) {
            SetColumnValue(PropertyNameColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn PropertyPathColumn { get { return TypedTable.PropertyPathColumn; } }
        [MaxTextLength(256)]
        [DBDataType(typeof(string))]
        public virtual string PropertyPath {
            get {
                string value;
                if (this.GetInterceptor("PropertyPath", () => GetPropertyPathImpl(), out value))
                    return value;
                return GetPropertyPathImpl();
            }
            set {
                if (!this.SetInterceptor("PropertyPath", value, (v) => SetPropertyPathImpl(v))) 
                    SetPropertyPathImpl(value);
            }
        }
        string GetPropertyPathImpl() {
            return (string)(GetColumnValue(PropertyPathColumn, typeof(string), false));
        }
        void SetPropertyPathImpl(string value) {
            SetColumnValue(PropertyPathColumn, value);
        }
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn IsStoredColumn { get { return TypedTable.IsStoredColumn; } }
        [DBDataType(typeof(bool))]
        public virtual bool IsStored {
            get {
                bool value;
                if (this.GetInterceptor("IsStored", () => GetIsStoredImpl(), out value))
                    return value;
                return GetIsStoredImpl();
            }
            set {
                if (!this.SetInterceptor("IsStored", value, (v) => SetIsStoredImpl(v))) 
                    SetIsStoredImpl(value);
            }
        }
        bool GetIsStoredImpl() {
            // Same unboxing rule as the identifier: a null or non-bool value makes the cast throw.
            return (bool)(GetColumnValue(IsStoredColumn, typeof(bool), false));
        }
        void SetIsStoredImpl(bool value) {
            SetColumnValue(IsStoredColumn, value);
        }

        #endregion

        #region EntityQuery Fields
        
        /// <summary>
        /// All five descriptors use ItemFavouritesConfiguration as the entity type and ReadWrite
        /// access. Only the identifier passes true as the fifth argument; the others pass false
        /// there.
        /// </summary>
        public static readonly EntityColumn ItemFavouritesConfigurationIDEntityColumn = new EntityColumn(typeof(ItemFavouritesConfiguration), "ItemFavouritesConfigurationID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn PropertyUriEntityColumn = new EntityColumn(typeof(ItemFavouritesConfiguration), "PropertyUri", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn PropertyNameEntityColumn = new EntityColumn(typeof(ItemFavouritesConfiguration), "PropertyName", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn PropertyPathEntityColumn = new EntityColumn(typeof(ItemFavouritesConfiguration), "PropertyPath", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn IsStoredEntityColumn = new EntityColumn(typeof(ItemFavouritesConfiguration), "IsStored", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
        #endregion
    }
}
