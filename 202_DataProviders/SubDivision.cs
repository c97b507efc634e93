/*
 * Defines the typed row, the typed table and the shared row base for subdivisions, mapped to the
 * Declaration.SubDivision source table. The table creates each row as a SubDivision, caches its
 * four DataColumn objects on first use, and pairs each table column with a same-named source
 * column. The row base reads the columns through TypedTable and wraps every get and set in the
 * interceptor hook, with the direct column access as fallback. It also exposes two read-only child
 * lists, SadHeaders and AllowedSubDivisions, fetched through the framework's managed relations.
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
    /// Represents a row of data in a SubDivisionDataTable.
    /// </summary>
    [Serializable()]
    public sealed class SubDivision : SubDivisionDataRow {
    
        /// <summary>
        /// Chains to the builder constructor with null as the builder. Being private, it is
        /// reachable only from within SubDivision or by reflection.
        /// </summary>
        private SubDivision() : this(null) {
        }
        
        /// <summary>
        /// Called from SubDivisionDataTable.NewRowFromBuilder; the builder goes on unchanged to the
        /// base row.
        /// </summary>
        public SubDivision(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }
    }
    
    /// <summary>
    /// Represents the strongly named DataTable class.
    /// </summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class SubDivisionDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {

        public SubDivisionDataTable() {
        }
        
        /// <summary>
        /// Deserialization constructor required by the Serializable table; all restoring is done by
        /// the base.
        /// </summary>
        protected SubDivisionDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {
        }
        
        /// <summary>
        /// DataTable.NewRow creates rows through this method, so rows of this table are always
        /// SubDivision instances. The cast in SubDivisionDataRow.TypedTable has its table-side
        /// counterpart here.
        /// </summary>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
            return new SubDivision(pRowBuilder);
        }
        
        /// <summary>
        /// Must stay in step with NewRowFromBuilder, which builds the same SubDivision type.
        /// </summary>
        protected override System.Type GetRowType() {
            return typeof(SubDivision);
        }
        
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
        
        /// <summary>
        /// Stays null until the first read of SubDivisionIDColumn. A null lookup result is never
        /// stored, so it would be retried each time.
        /// </summary>
        private DataColumn mSubDivisionIDColumn;
        public DataColumn SubDivisionIDColumn {
            get {
                if (mSubDivisionIDColumn != null) return mSubDivisionIDColumn;
                mSubDivisionIDColumn = GetColumn(@"SubDivisionID", true); // held in this field for performance sakes
                return mSubDivisionIDColumn;
            }
        }
        
        /// <summary>
        /// Backs the SubDivision column, which shares its name with the row class SubDivision; the
        /// two are different things.
        /// </summary>
        private DataColumn mSubDivisionColumn;
        public DataColumn SubDivisionColumn {
            get {
                if (mSubDivisionColumn != null) return mSubDivisionColumn;
                mSubDivisionColumn = GetColumn(@"SubDivision", true); // held in this field for performance sakes
                return mSubDivisionColumn;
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
        /// Builds the mapping to owner Declaration, table SubDivision, with no concurrency column
        /// name. Each of the four columns maps to the same name; for example, Description maps to
        /// Description.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {

            RdbTableMappingInfo tableMapping = new RdbTableMappingInfo(this);

            tableMapping.SourceOwnerName = @"Declaration";
            tableMapping.SourceTableName = @"SubDivision";
            tableMapping.ConcurrencyColumnName = @"";
            tableMapping.SourceColumnNames = @"*";

            DataColumnMappingCollection mappings = tableMapping.TableMapping.ColumnMappings;
            // Removes any entries already in TableMapping, so only the four pairs below remain.
            mappings.Clear();

            mappings.Add(@"SubDivisionID", @"SubDivisionID");
            mappings.Add(@"SubDivision", @"SubDivision");
            mappings.Add(@"Description", @"Description");
            mappings.Add(@"ModifiedOn", @"ModifiedOn");
            
            return tableMapping;
        }
        
        /// <summary>
        /// Only defers to the base; nothing is added for this table.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }

        #region Column and Relation Property Setup
        /// <summary>
        /// Calls the base first, then gives each column a caption equal to its name. Touching each
        /// column property also fills its cache field.
        /// </summary>
        public override void InitColumnProperties() {

            base.InitColumnProperties();

            SubDivisionIDColumn.Caption = @"SubDivisionID";
            SubDivisionColumn.Caption = @"SubDivision";
            DescriptionColumn.Caption = @"Description";
            ModifiedOnColumn.Caption = @"ModifiedOn";

        }
        #endregion
    }
    
    /// <summary>
    /// Abstract base for SubDivision. It holds the typed column accessors, the two child-list
    /// relations and the static column metadata.
    /// </summary>
    [Serializable()]
    public abstract class SubDivisionDataRow : DeclarationBusinessObjectBase, IRdbEntity {

        protected SubDivisionDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        #region Column Property Accessors
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public SubDivisionDataTable TypedTable {
            // Throws InvalidCastException when the row's table is not a SubDivisionDataTable. All
            // four column accessors depend on this cast.
            get { return (SubDivisionDataTable)this.Table; }
        }
        
        /// <summary>
        /// Static and declared new, hiding the base member of the same name; callers get
        /// SubDivisionDataTable without an instance.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new System.Type GetTableType() {
            return typeof(SubDivisionDataTable);
        }
        
        /// <summary>
        /// SubDivision, the sealed row type, does not override this or ForceSqlDistinct, so for it
        /// they keep the values shown.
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
        
        #region Relation-derived Properties
        /// <summary>
        /// The attribute ties this property to the relation named SubDivision_SadHeader in the
        /// forward direction. The getter passes the matching EntityRelations member, and the two
        /// names must stay in step.
        /// </summary>
        [RelationProperty("SubDivision_SadHeader", QueryDirection.Forward)]
        public virtual ReadOnlyEntityList<SadHeader> SadHeaders { 
            get {
                ReadOnlyEntityList<SadHeader> tempValue;
                // An interceptor that returns true supplies the list itself. Otherwise
                // GetManagedChildren is called, which yields a read-only list, so children cannot
                // be added through this property.
                if (this.GetInterceptor<ReadOnlyEntityList<SadHeader>>("SadHeaders", PropertyGetter_SadHeaders, out tempValue)) return tempValue;
                return PropertyGetter_SadHeaders();
            }
        }
        private ReadOnlyEntityList<SadHeader> PropertyGetter_SadHeaders() {
                return GetManagedChildren<SadHeader>(EntityRelations.SubDivision_SadHeader);
        }
        
        /// <summary>
        /// Same pattern as SadHeaders, but over the SubDivision_AllowedSubDivision relation. The
        /// attribute name and the EntityRelations member again agree.
        /// </summary>
        [RelationProperty("SubDivision_AllowedSubDivision", QueryDirection.Forward)]
        public virtual ReadOnlyEntityList<AllowedSubDivision> AllowedSubDivisions { 
            get {
                ReadOnlyEntityList<AllowedSubDivision> tempValue;
                if (this.GetInterceptor<ReadOnlyEntityList<AllowedSubDivision>>("AllowedSubDivisions", PropertyGetter_AllowedSubDivisions, out tempValue)) return tempValue;
                return PropertyGetter_AllowedSubDivisions();
            }
        }
        private ReadOnlyEntityList<AllowedSubDivision> PropertyGetter_AllowedSubDivisions() {
                return GetManagedChildren<AllowedSubDivision>(EntityRelations.SubDivision_AllowedSubDivision);
        }
        

        #endregion

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn SubDivisionIDColumn {
            get {
                return TypedTable.SubDivisionIDColumn;
            }
        }
        
        /// <summary>
        /// No setter, so the ID is read-only through this class.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid SubDivisionID {
            get {
                Guid tempValue;
                if (this.GetInterceptor<Guid>("SubDivisionID", PropertyGetter_SubDivisionID, out tempValue)) return tempValue;
                return PropertyGetter_SubDivisionID();
            }
        }
        private Guid PropertyGetter_SubDivisionID() {
            // Read with the non-nullable flag. A null value from GetColumnValue would make the
            // unboxing cast to Guid throw.
            return (Guid)GetColumnValue(SubDivisionIDColumn, typeof(Guid), false);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn SubDivisionColumn {
            get {
                return TypedTable.SubDivisionColumn;
            }
        }
        
        /// <summary>
        /// The property shares its name with the SubDivision row type. MaxTextLength(3) declares a
        /// three-character limit, which the setter below does not check itself.
        /// </summary>
        [DBDataType(typeof(string))]
        [MaxTextLength(3)]
        public virtual string SubDivision {
            get {
                string tempValue;
                if (this.GetInterceptor<string>("SubDivision", PropertyGetter_SubDivision, out tempValue)) return tempValue;
                return PropertyGetter_SubDivision();
            }
            set {
                // When SetInterceptor returns true, the hook has taken the value and the direct
                // column write is skipped.
                if (this.SetInterceptor<string>("SubDivision", value, PropertySetter_SubDivision)) return;
                PropertySetter_SubDivision(value);
            }
        }
        private string PropertyGetter_SubDivision() {
            return (string)GetColumnValue(SubDivisionColumn, typeof(string), false);
        }
        private void PropertySetter_SubDivision(string value) {
            SetColumnValue(SubDivisionColumn, value);
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DescriptionColumn {
            get {
                return TypedTable.DescriptionColumn;
            }
        }
        
        /// <summary>
        /// The declared limit here is 80 characters. The Description property of
        /// StatusOfExportEntry declares 200 for its own column.
        /// </summary>
        [DBDataType(typeof(string))]
        [MaxTextLength(80)]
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
        /// Nullable, so a database null comes back as null instead of failing.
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
            // The true flag goes with the DateTime? cast. The column type passed is still the
            // non-nullable DateTime.
            return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
        }
        private void PropertySetter_ModifiedOn(DateTime? value) {
            SetColumnValue(ModifiedOnColumn, value);
        }
        #endregion

        #region Metadata
        /// <summary>
        /// Only this entry has its fifth argument true, and only ModifiedOn has its fourth argument
        /// true, in line with its nullable accessor.
        /// </summary>
        public static readonly EntityColumn SubDivisionIDEntityColumn = new EntityColumn(typeof(SubDivision), "SubDivisionID", typeof(Guid), false, true, false, default(DataSourceAccessType));
        public static readonly EntityColumn SubDivisionEntityColumn = new EntityColumn(typeof(SubDivision), "SubDivision", typeof(string), false, false, false, default(DataSourceAccessType));
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(SubDivision), "Description", typeof(string), false, false, false, default(DataSourceAccessType));
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(SubDivision), "ModifiedOn", typeof(DateTime), true, false, false, default(DataSourceAccessType));
        #endregion
    }
}
