/*
 * Maps the Declaration.AllowedSubDivision database table into a strongly typed DataTable and row
 * pair, whose rows carry a key, two Guid foreign keys to SubDivision and DeclarationType parents,
 * and a nullable ModifiedOn timestamp. The table builds AllowedSubDivision rows through
 * NewRowFromBuilder, looks up its four DataColumn objects once and caches them, and supplies the
 * mapping from source columns to DataTable columns. Each row property first offers the read or
 * write to GetInterceptor or SetInterceptor and falls back to a private Impl method that reads or
 * writes the table's cached column. The relation properties fetch parent entities through the
 * persistence manager's default query strategy, and setting one copies the parent's key into this
 * row's foreign key column.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce
{
    /// <summary>
    /// Row type for the "Declaration"."AllowedSubDivision"
    /// </summary>
    /// <remarks>
    /// This class allows you to work with strongly typed Declaration_AllowedSubDivision rows.
    /// </remarks>
    [Serializable, BindingBrowsable(false)]
    public class AllowedSubDivisionDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
        /// <summary>
        /// Cached column references, null until the matching Column property is first read; that
        /// property fills them from base.GetColumn and reuses them afterwards.
        /// </summary>
        private DataColumn mAllowedSubDivisionIDColumn;
        private DataColumn mSubDivisionIDColumn;
        private DataColumn mDeclarationTypeIDColumn;
        private DataColumn mModifiedOnColumn;

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AllowedSubDivisionDataTable() { }

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        /// <param name="pInfo"></param>
        /// <param name="pContext"></param>
        protected AllowedSubDivisionDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext) {
        }

        #endregion

        #region EntityTable Methods

        /// <summary>
        /// Returns 'AllowedSubDivision'.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            // The framework calls this factory whenever it builds a row for this table, so every
            // row it creates is the sealed AllowedSubDivision type rather than a plain DataRow.
            return new AllowedSubDivision(pRowBuilder);
        }

        /// <summary>
        /// Returns 'typeof(AllowedSubDivision)'.
        /// </summary>
        protected override Type GetRowType() {
            // Must name the same concrete type that NewRowFromBuilder constructs, so the table's
            // row type and the rows it actually creates agree.
            return typeof(AllowedSubDivision);
        }

        /// <summary>
        /// Gets the associated data source key name.
        /// </summary>
        /// <remarks>A data source key name identifies the server and database described
        /// by the metadata for this table.</remarks>
        public override string DataSourceKeyName {
            get {
                // Same key for every instance; it selects which configured data source this
                // table's metadata refers to.
                return @"default";
            }
        }

        #endregion

        #region Columns

        public DataColumn AllowedSubDivisionIDColumn {
            get {
                // First call looks the column up by name and stores it in the field; later calls
                // return the stored reference without another lookup. The same pattern repeats for
                // the other three columns.
                if ((this.mAllowedSubDivisionIDColumn != null)) return this.mAllowedSubDivisionIDColumn;
                this.mAllowedSubDivisionIDColumn = base.GetColumn(("AllowedSubDivisionID"), true);
                return this.mAllowedSubDivisionIDColumn;
            }
        }

        public DataColumn SubDivisionIDColumn {
            get {
                if ((this.mSubDivisionIDColumn != null)) return this.mSubDivisionIDColumn;
                // The name passed here must match the name used in CreateTableMappingInfo, or the
                // mapped column and the one returned here would differ.
                this.mSubDivisionIDColumn = base.GetColumn(("SubDivisionID"), true);
                return this.mSubDivisionIDColumn;
            }
        }

        public DataColumn DeclarationTypeIDColumn {
            get {
                if ((this.mDeclarationTypeIDColumn != null)) return this.mDeclarationTypeIDColumn;
                this.mDeclarationTypeIDColumn = base.GetColumn(("DeclarationTypeID"), true);
                return this.mDeclarationTypeIDColumn;
            }
        }
        public DataColumn ModifiedOnColumn {
            get {
                // ModifiedOn is looked up like the Guid columns; its nullability is handled by the
                // row getter, not here.
                if ((this.mModifiedOnColumn != null)) return this.mModifiedOnColumn;
                this.mModifiedOnColumn = base.GetColumn(("ModifiedOn"), true);
                return this.mModifiedOnColumn;
            }
        }
        #endregion

        protected override TableMappingInfo CreateTableMappingInfo() {
            // Builds the mapping once per call: the source owner and table name locate the
            // database table, and the column mappings connect each source column to its DataTable
            // column.
            RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);

            mappingInfo.SourceOwnerName = "Declaration";
            mappingInfo.SourceTableName = "AllowedSubDivision";
            mappingInfo.ConcurrencyColumnName = @"";
            mappingInfo.SourceColumnNames = @"*";

            DataColumnMappingCollection columnMappings = mappingInfo.TableMapping.ColumnMappings;
            // Clear runs before the Adds so the mapping holds exactly these four pairs and nothing
            // left from the RdbTableMappingInfo constructor. Each pair maps a source column to the
            // DataTable column of the same name.
            columnMappings.Clear();
            columnMappings.Add("AllowedSubDivisionID","AllowedSubDivisionID");
            columnMappings.Add("SubDivisionID","SubDivisionID");
            columnMappings.Add("DeclarationTypeID","DeclarationTypeID");
            columnMappings.Add("ModifiedOn","ModifiedOn");
            return mappingInfo;
        }
        protected override void UpdateTableMappingInfo() {
            // Adds no behavior of its own; it only defers to the base implementation.
            base.UpdateTableMappingInfo();
        }
        public override void InitColumnProperties() {
            // Base setup runs first, then each caption is set. Reading each Column property here
            // also triggers and caches the lazy column lookup for all four columns.
            base.InitColumnProperties();

            this.AllowedSubDivisionIDColumn.Caption = "AllowedSubDivisionID";
            this.SubDivisionIDColumn.Caption = "SubDivisionID";
            this.DeclarationTypeIDColumn.Caption = "DeclarationTypeID";
            this.ModifiedOnColumn.Caption = "ModifiedOn";
        }
    }

    #region AllowedSubDivisionDataRow

    /// <summary>
    /// Represents strongly named DataRow class. 
    /// </summary>
    [Serializable]
    public abstract class AllowedSubDivisionDataRow : DeclarationBusinessObjectBase, IRdbEntity {
        #region Fields

        /// <summary>
        /// Static descriptors shared by all rows, each naming the row type, column name and CLR
        /// type. Only AllowedSubDivisionID has true as the fifth argument, and only ModifiedOn has
        /// true as the fourth, which matches its DateTime? property and the true passed in
        /// GetModifiedOnImpl.
        /// </summary>
        public static readonly EntityColumn AllowedSubDivisionIDEntityColumn = new EntityColumn(typeof(AllowedSubDivision), "AllowedSubDivisionID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn SubDivisionIDEntityColumn = new EntityColumn(typeof(AllowedSubDivision), "SubDivisionID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn DeclarationTypeIDEntityColumn = new EntityColumn(typeof(AllowedSubDivision), "DeclarationTypeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(AllowedSubDivision), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        #endregion

        #region Private/Protected Constructors

        /// <summary>
        /// Internal constructor.  Applications use one of the Create methods.
        /// </summary>
        protected AllowedSubDivisionDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion
        #region Static Members

        #region GetTableType

        /// <summary>
        ///  Gets a Type representation of the table.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new System.Type GetTableType() {
            // Declared with new, so it hides the base GetTableType and returns the typed table
            // class paired with these rows.
            return typeof(AllowedSubDivisionDataTable);
        }

        #endregion
        #endregion Static Members

        #region Instance Members

        #region Instance Access

        /// <summary>
        /// Gets typed DataTable associated with this row. 
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public AllowedSubDivisionDataTable TypedTable { get { return (AllowedSubDivisionDataTable)base.Table; } }

        #endregion
        #region SqlWhereClause

        /// <summary>
        /// Virtual, with a fixed result here; the sealed AllowedSubDivision class below declares no
        /// override.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual String SqlWhereClause {
            get {
                return "";
            }
        }
        #endregion

        #region ForceSqlDistinct

        /// <summary>
        /// Virtual and returns false unless a subclass overrides it; AllowedSubDivision below adds
        /// no override.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }
        #endregion

        #region Relationships

        #region SubDivision

        /// <summary>
        /// Gets or sets the related 'SubDivision'.
        /// </summary>
        [RelationProperty(@"SubDivision_AllowedSubDivision", QueryDirection.ToParent)]
        public virtual SubDivision SubDivision {
            get {
                SubDivision val;
                // GetInterceptor receives the property name and a delegate to the real read. If it
                // returns true, its out value is the result; if it returns false, the Impl method
                // runs directly. Every property getter in this class follows this pattern.
                if ((this.GetInterceptor("SubDivision", delegate() { return this.GetSubDivisionImpl(); }, out val))) {
                    return val;
                }
                return this.GetSubDivisionImpl();
            }
            set {
                // SetInterceptor returns false when it did not take over the write, and the Impl
                // method then runs directly. When it returns true this setter does nothing
                // further, so the column changes only if the interceptor invoked the delegate
                // itself.
                if ((!this.SetInterceptor("SubDivision", value, delegate(SubDivision val) { this.SetSubDivisionImpl(val); }))) {
                    this.SetSubDivisionImpl(value);
                }
            }
        }

        private SubDivision GetSubDivisionImpl() {
            // Resolves the parent through the SubDivision_AllowedSubDivision relation using the
            // persistence manager's default query strategy, then casts the result to SubDivision.
            return ((SubDivision)(this.GetParent(EntityRelations.SubDivision_AllowedSubDivision, base.PersistenceManager.DefaultQueryStrategy)));
        }

        private void SetSubDivisionImpl(SubDivision value) {
            // Null clears the foreign key column; otherwise the three-argument SetColumnValue
            // copies the value from the parent's SubDivisionIDColumn into this row's
            // SubDivisionIDColumn. For example, assigning a parent whose key is G leaves
            // SubDivisionID equal to G.
            if ((value == null)) {
                this.SetNull(this.SubDivisionIDColumn);
            }
            else {
                this.SetColumnValue(this.SubDivisionIDColumn, value, value.SubDivisionIDColumn);
            }
            // Raised in both branches and only under the relation name "SubDivision"; this method
            // raises no separate notification for SubDivisionID.
            OnPropertyChanged((new PropertyChangedEventArgs(("SubDivision"))));
        }
        #endregion
        
        #region DeclarationType

        /// <summary>
        /// Gets or sets the related 'DeclarationType'.
        /// </summary>
        [RelationProperty(@"DeclarationType_AllowedSubDivision", QueryDirection.ToParent)]
        public virtual DeclarationType DeclarationType {
            get {
                DeclarationType val;
                if ((this.GetInterceptor("DeclarationType", delegate() { return this.GetDeclarationTypeImpl(); }, out val))) {
                    return val;
                }
                return this.GetDeclarationTypeImpl();
            }
            set {
                if ((!this.SetInterceptor("DeclarationType", value, delegate(DeclarationType val) { this.SetDeclarationTypeImpl(val); }))) {
                    this.SetDeclarationTypeImpl(value);
                }
            }
        }

        private DeclarationType GetDeclarationTypeImpl() {
            // Same lookup as GetSubDivisionImpl, using the DeclarationType_AllowedSubDivision
            // relation.
            return ((DeclarationType)(this.GetParent(EntityRelations.DeclarationType_AllowedSubDivision, base.PersistenceManager.DefaultQueryStrategy)));
        }

        private void SetDeclarationTypeImpl(DeclarationType value) {
            // Null clears DeclarationTypeIDColumn; otherwise the parent's DeclarationTypeIDColumn
            // value is copied into this row's foreign key column.
            if ((value == null)) {
                this.SetNull(this.DeclarationTypeIDColumn);
            }
            else {
                this.SetColumnValue(this.DeclarationTypeIDColumn, value, value.DeclarationTypeIDColumn);
            }
            // Raised whichever branch ran, named after the relation property.
            OnPropertyChanged((new PropertyChangedEventArgs(("DeclarationType"))));
        }
        #endregion

        #endregion
        #region Properties

        #region AllowedSubDivisionID

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AllowedSubDivisionIDColumn {
            // Forwards to the typed table's cached column, so every row shares one DataColumn
            // instance per field.
            get { return this.TypedTable.AllowedSubDivisionIDColumn; }
        }

        /// <summary>
        /// Has a getter only, so the key cannot be assigned through this property; only reads are
        /// offered to the interceptor.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid AllowedSubDivisionID {
            get {
                System.Guid val;
                if ((this.GetInterceptor("AllowedSubDivisionID", delegate() { return this.GetAllowedSubDivisionIDImpl(); }, out val))) {
                    return val;
                }
                return this.GetAllowedSubDivisionIDImpl();
            }
        }

        private System.Guid GetAllowedSubDivisionIDImpl() {
            // Passes false for the third argument and casts to a non-nullable Guid, as every Guid
            // getter in this class does.
            return (System.Guid)this.GetColumnValue(this.AllowedSubDivisionIDColumn, typeof(System.Guid), false);
        }
        #endregion

        #region SubDivisionID

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn SubDivisionIDColumn {
            // Returns the same table column that SetSubDivisionImpl writes through the relation
            // setter, so setting the SubDivision relation and setting this ID change one column.
            get { return this.TypedTable.SubDivisionIDColumn; }
        }

        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid SubDivisionID {
            get {
                System.Guid val;
                if ((this.GetInterceptor("SubDivisionID", delegate() { return this.GetSubDivisionIDImpl(); }, out val))) {
                    return val;
                }
                return this.GetSubDivisionIDImpl();
            }
            set {
                if ((!this.SetInterceptor("SubDivisionID", value, delegate(System.Guid val) { this.SetSubDivisionIDImpl(val); }))) {
                    this.SetSubDivisionIDImpl(value);
                }
            }
        }

        private System.Guid GetSubDivisionIDImpl() {
            // Reads the foreign key column directly with no parent lookup, unlike the SubDivision
            // relation getter.
            return (System.Guid)this.GetColumnValue(this.SubDivisionIDColumn, typeof(System.Guid), false);
        }

        private void SetSubDivisionIDImpl(System.Guid value) {
            // The two-argument SetColumnValue writes the Guid directly and raises no
            // PropertyChanged for the SubDivision relation, unlike SetSubDivisionImpl.
            this.SetColumnValue(this.SubDivisionIDColumn, value);
        }
        #endregion

        #region DeclarationTypeID

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationTypeIDColumn {
            // Backs both this ID property and the DeclarationType relation setter.
            get { return this.TypedTable.DeclarationTypeIDColumn; }
        }

        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid DeclarationTypeID {
            get {
                System.Guid val;
                if ((this.GetInterceptor("DeclarationTypeID", delegate() { return this.GetDeclarationTypeIDImpl(); }, out val))) {
                    return val;
                }
                return this.GetDeclarationTypeIDImpl();
            }
            set {
                if ((!this.SetInterceptor("DeclarationTypeID", value, delegate(System.Guid val) { this.SetDeclarationTypeIDImpl(val); }))) {
                    this.SetDeclarationTypeIDImpl(value);
                }
            }
        }

        private System.Guid GetDeclarationTypeIDImpl() {
            // Same read pattern as the other Guid getters: false flag and a non-nullable cast.
            return (System.Guid)this.GetColumnValue(this.DeclarationTypeIDColumn, typeof(System.Guid), false);
        }

        private void SetDeclarationTypeIDImpl(System.Guid value) {
            // Writes the Guid directly and raises no notification for the DeclarationType
            // relation.
            this.SetColumnValue(this.DeclarationTypeIDColumn, value);
        }
        #endregion

        #region ModifiedOn

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedOnColumn {
            // Forwards to the table's cached ModifiedOn column.
            get { return this.TypedTable.ModifiedOnColumn; }
        }

        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime? ModifiedOn {
            get {
                System.DateTime? val;
                if ((this.GetInterceptor("ModifiedOn", delegate() { return this.GetModifiedOnImpl(); }, out val))) {
                    return val;
                }
                return this.GetModifiedOnImpl();
            }
            set {
                if ((!this.SetInterceptor("ModifiedOn", value, delegate(System.DateTime? val) { this.SetModifiedOnImpl(val); }))) {
                    this.SetModifiedOnImpl(value);
                }
            }
        }

        private System.DateTime? GetModifiedOnImpl() {
            // The only getter passing true as the third argument and casting to DateTime?,
            // matching the nullable property type; the Guid getters pass false and cast to
            // non-nullable Guid.
            return (System.DateTime?)this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true);
        }

        private void SetModifiedOnImpl(System.DateTime? value) {
            // Passes the nullable value unchanged, so assigning null goes to SetColumnValue as
            // null rather than through SetNull.
            this.SetColumnValue(this.ModifiedOnColumn, value);
        }
        #endregion
        #endregion
        #endregion Instance Members
    }
    #endregion

    /// <summary>
    /// Class for DataTable 'Declaration_AllowedSubDivision'
    /// </summary>
    [Serializable]
    public sealed partial class AllowedSubDivision : AllowedSubDivisionDataRow {
        #region Construction

        /// <summary>
        /// Objects of type <see cref="AllowedSubDivision"/> cannot be directly instantiated.
        /// </summary>
        AllowedSubDivision() : this((DataRowBuilder)null) { }

        /// <summary>
        /// Internal constructor.  Applications use one of the Create methods.
        /// </summary>
        public AllowedSubDivision(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        #endregion
    }
}
