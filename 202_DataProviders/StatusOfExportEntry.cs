/*
 * Defines the typed row, the typed table and the shared row base for status-of-export entries,
 * stored in the Declaration.StatusOfExportEntry source table. The table builds every row as a
 * StatusOfExportEntry through NewRowFromBuilder. It looks up each of its four columns once and
 * keeps it in a field, and it maps each table column to a source column of the same name. The row
 * base reaches those cached columns through TypedTable. Each value property first offers the call
 * to the interceptor hook and reads or writes the column directly only when the hook does not
 * handle it.
 */
using System;
using System.Data.SqlTypes;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    /// <summary>
    /// Represents a row of data in a StatusOfExportEntryDataTable.
    /// </summary>
    [Serializable()]
    public sealed class StatusOfExportEntry : StatusOfExportEntryDataRow {
    
        /// <summary>
        /// Chains to the builder constructor with a null builder. Being private, it can only be
        /// reached from inside this class or through reflection.
        /// </summary>
        private StatusOfExportEntry() : this(null) {
        }
        
        /// <summary>
        /// Rows normally arrive here from StatusOfExportEntryDataTable.NewRowFromBuilder, which
        /// passes the builder on unchanged to the base row.
        /// </summary>
        public StatusOfExportEntry(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }
    }
    
    /// <summary>
    /// Represents the strongly named DataTable class.
    /// </summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class StatusOfExportEntryDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {

        public StatusOfExportEntryDataTable() {
        }
        
        /// <summary>
        /// Deserialization constructor for this Serializable table; it restores all state through
        /// the base constructor and adds none of its own.
        /// </summary>
        protected StatusOfExportEntryDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {
        }
        
        /// <summary>
        /// DataTable.NewRow goes through this override, so every row this table creates is a
        /// StatusOfExportEntry rather than a plain DataRow. Code that casts rows to
        /// StatusOfExportEntry or StatusOfExportEntryDataRow depends on this.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
            return new StatusOfExportEntry(pRowBuilder);
        }
        
        /// <summary>
        /// Must name the same type that NewRowFromBuilder builds; if the two disagreed, the table
        /// would report one row type and create another.
        /// </summary>
        protected override System.Type GetRowType() {
            return typeof(StatusOfExportEntry);
        }
        
        /// <summary>
        /// The same fixed key is returned by every table class in this document.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
        
        /// <summary>
        /// Null until StatusOfExportEntryIDColumn is first read. Only a non-null lookup result is
        /// stored, so a missing column would be looked up again on every access.
        /// </summary>
        private DataColumn mStatusOfExportEntryIDColumn;
        public DataColumn StatusOfExportEntryIDColumn {
            get {
                if (mStatusOfExportEntryIDColumn != null) return mStatusOfExportEntryIDColumn;
                mStatusOfExportEntryIDColumn = GetColumn(@"StatusOfExportEntryID", true); // held in this field for performance sakes
                return mStatusOfExportEntryIDColumn;
            }
        }
        
        private DataColumn mCodeColumn;
        public DataColumn CodeColumn {
            get {
                if (mCodeColumn != null) return mCodeColumn;
                mCodeColumn = GetColumn(@"Code", true); // held in this field for performance sakes
                return mCodeColumn;
            }
        }
        
        private DataColumn mDescriptionColumn;
        public DataColumn DescriptionColumn {
            get {
                if (mDescriptionColumn != null) return mDescriptionColumn;
                mDescriptionColumn = GetColumn(@"Description", true); // held in this field for performance sakes
                return mDescriptionColumn;
            }
        }
        
        private DataColumn mModifiedOnColumn;
        public DataColumn ModifiedOnColumn {
            get {
                if (mModifiedOnColumn != null) return mModifiedOnColumn;
                mModifiedOnColumn = GetColumn(@"ModifiedOn", true); // held in this field for performance sakes
                return mModifiedOnColumn;
            }
        }
        
        /// <summary>
        /// Builds the source mapping: owner Declaration, table StatusOfExportEntry, no concurrency
        /// column name, and a one-to-one column list. For example, the table column Code reads from
        /// and writes to the source column Code.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {

            RdbTableMappingInfo tableMapping = new RdbTableMappingInfo(this);

            tableMapping.SourceOwnerName = @"Declaration";
            tableMapping.SourceTableName = @"StatusOfExportEntry";
            tableMapping.ConcurrencyColumnName = @"";
            tableMapping.SourceColumnNames = @"*";

            DataColumnMappingCollection mappings = tableMapping.TableMapping.ColumnMappings;
            // Clearing first leaves the collection holding exactly the four pairs below. Otherwise
            // any entries already present in TableMapping would remain alongside them.
            mappings.Clear();

            mappings.Add(@"StatusOfExportEntryID", @"StatusOfExportEntryID");
            mappings.Add(@"Code", @"Code");
            mappings.Add(@"Description", @"Description");
            mappings.Add(@"ModifiedOn", @"ModifiedOn");
            
            return tableMapping;
        }
        
        /// <summary>
        /// Adds nothing to the base behaviour.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }

        #region Column and Relation Property Setup
        /// <summary>
        /// Base setup runs first, then each caption is set to the column's own name. Reading the
        /// column properties here also fills their cached fields.
        /// </summary>
        public override void InitColumnProperties() {

            base.InitColumnProperties();

            StatusOfExportEntryIDColumn.Caption = @"StatusOfExportEntryID";
            CodeColumn.Caption = @"Code";
            DescriptionColumn.Caption = @"Description";
            ModifiedOnColumn.Caption = @"ModifiedOn";

        }
        #endregion
    }
    
    /// <summary>
    /// Abstract base for StatusOfExportEntry. It exposes typed, interceptable accessors over the
    /// four columns, and static EntityColumn metadata for them.
    /// </summary>
    [Serializable()]
    public abstract class StatusOfExportEntryDataRow : DeclarationBusinessObjectBase, IRdbEntity {

        protected StatusOfExportEntryDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        #region Column Property Accessors
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public StatusOfExportEntryDataTable TypedTable {
            // Throws InvalidCastException if the row belongs to a table of any other type. Every
            // column accessor below goes through this cast.
            get { return (StatusOfExportEntryDataTable)this.Table; }
        }
        
        /// <summary>
        /// Static and marked new, so it hides the base class's GetTableType. Callers get
        /// StatusOfExportEntryDataTable without needing a row instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new System.Type GetTableType() {
            return typeof(StatusOfExportEntryDataTable);
        }
        
        /// <summary>
        /// The sealed StatusOfExportEntry does not override this or ForceSqlDistinct, so for that
        /// type both return the fixed values shown.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get {return "";}
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get {return false;}
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn StatusOfExportEntryIDColumn {
            get {
                return TypedTable.StatusOfExportEntryIDColumn;
            }
        }
        
        /// <summary>
        /// Read-only here: there is no setter, so the ID can only change through the underlying
        /// column.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid StatusOfExportEntryID {
            get {
                Guid tempValue;
                // When GetInterceptor returns true, the value it placed in tempValue wins and the
                // column is not read. When it returns false, the direct getter supplies the value.
                if (this.GetInterceptor<Guid>("StatusOfExportEntryID", PropertyGetter_StatusOfExportEntryID, out tempValue)) return tempValue;
                return PropertyGetter_StatusOfExportEntryID();
            }
        }
        private Guid PropertyGetter_StatusOfExportEntryID() {
            // The false flag goes with a non-nullable Guid result. If GetColumnValue ever returned
            // null, the unboxing cast to Guid would throw.
            return (Guid)GetColumnValue(StatusOfExportEntryIDColumn, typeof(Guid), false);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CodeColumn {
            get {
                return TypedTable.CodeColumn;
            }
        }
        
        /// <summary>
        /// MaxTextLength(1) declares a one-character limit. Code itself does not check the length
        /// before writing.
        /// </summary>
        [DBDataType(typeof(string))]
        [MaxTextLength(1)]
        public virtual string Code {
            get {
                string tempValue;
                if (this.GetInterceptor<string>("Code", PropertyGetter_Code, out tempValue)) return tempValue;
                return PropertyGetter_Code();
            }
            set {
                // A true result from SetInterceptor means the hook handled the assignment, and the
                // column is left untouched.
                if (this.SetInterceptor<string>("Code", value, PropertySetter_Code)) return;
                PropertySetter_Code(value);
            }
        }
        private string PropertyGetter_Code() {
            return (string)GetColumnValue(CodeColumn, typeof(string), false);
        }
        private void PropertySetter_Code(string value) {
            SetColumnValue(CodeColumn, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DescriptionColumn {
            get {
                return TypedTable.DescriptionColumn;
            }
        }
        
        [MaxTextLength(200)]
        [DBDataType(typeof(string))]
        public virtual string Description {
            get {
                string tempValue;
                if (this.GetInterceptor<string>("Description", PropertyGetter_Description, out tempValue)) return tempValue;
                return PropertyGetter_Description();
            }
            set {
                if (this.SetInterceptor<string>("Description", value, PropertySetter_Description)) return;
                PropertySetter_Description(value);
            }
        }
        private string PropertyGetter_Description() {
            return (string)GetColumnValue(DescriptionColumn, typeof(string), false);
        }
        private void PropertySetter_Description(string value) {
            SetColumnValue(DescriptionColumn, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedOnColumn {
            get {
                return TypedTable.ModifiedOnColumn;
            }
        }
        
        /// <summary>
        /// The only nullable property of this row: DateTime? lets a database null reach callers as
        /// null instead of failing.
        /// </summary>
        [DBDataType(typeof(DateTime))]
        public virtual DateTime? ModifiedOn {
            get {
                DateTime? tempValue;
                if (this.GetInterceptor<DateTime?>("ModifiedOn", PropertyGetter_ModifiedOn, out tempValue)) return tempValue;
                return PropertyGetter_ModifiedOn();
            }
            set {
                if (this.SetInterceptor<DateTime?>("ModifiedOn", value, PropertySetter_ModifiedOn)) return;
                PropertySetter_ModifiedOn(value);
            }
        }
        private DateTime? PropertyGetter_ModifiedOn() {
            // Here the flag is true and the result is cast to DateTime?, so a null column value
            // comes back as null. The column type passed is still plain DateTime.
            return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
        }
        private void PropertySetter_ModifiedOn(DateTime? value) {
            SetColumnValue(ModifiedOnColumn, value);
        }
        #endregion

        #region Metadata
        /// <summary>
        /// One entry per mapped column. Only the ID entry has its fifth argument true, and only
        /// ModifiedOn has its fourth argument true, matching its nullable accessor.
        /// </summary>
        public static readonly EntityColumn StatusOfExportEntryIDEntityColumn = new EntityColumn(typeof(StatusOfExportEntry), "StatusOfExportEntryID", typeof(Guid), false, true, false, default(DataSourceAccessType));
        public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(StatusOfExportEntry), "Code", typeof(string), false, false, false, default(DataSourceAccessType));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(StatusOfExportEntry), "Description", typeof(string), false, false, false, default(DataSourceAccessType));
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(StatusOfExportEntry), "ModifiedOn", typeof(DateTime), true, false, false, default(DataSourceAccessType));
        #endregion
    }
}
