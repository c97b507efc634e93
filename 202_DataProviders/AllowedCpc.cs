/*
 * Maps the Declaration.AllowedCpc table, whose rows link a Cpc to a DeclarationType, onto a typed
 * DataTable, an abstract row class holding its columns and relations, and the sealed AllowedCpc
 * row. The table builds every row as AllowedCpc, caches its four column lookups on first use, and
 * supplies a source mapping whose column names match one to one. Each row property first offers
 * the access to GetInterceptor or SetInterceptor. If no interceptor handles it, a private Impl
 * method reads or writes the column. The Cpc and DeclarationType relation properties fetch parents
 * with the persistence manager's default query strategy and write the matching foreign key when
 * assigned.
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
    /// Row type for the "Declaration"."AllowedCpc"
    /// </summary>
    /// <remarks>
    /// This class allows you to work with strongly typed Declaration_AllowedCpc rows.
    /// </remarks>
    [Serializable, BindingBrowsable(false)]
    public class AllowedCpcDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
        /// <summary>
        /// Cached column references, filled on first access by the column properties below and
        /// reused afterwards; null means the column has not been looked up yet.
        /// </summary>
        private DataColumn mCpcCodeDeclarationTypeIDColumn;
        private DataColumn mCpcCodeIDColumn;
        private DataColumn mDeclarationTypeIDColumn;
        private DataColumn mModifiedOnColumn;

        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public AllowedCpcDataTable() { }

        /// <summary>
        /// Serialization constructor.
        /// </summary>
        /// <param name="pInfo"></param>
        /// <param name="pContext"></param>
        protected AllowedCpcDataTable(SerializationInfo pInfo, StreamingContext pContext)
            : base(pInfo, pContext) {
        }

        #endregion

        #region EntityTable Methods

        /// <summary>
        /// Returns 'AllowedCpc'.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            // DataTable calls this for every row it builds, so rows of this table are AllowedCpc
            // instances, and AllowedCpcDataRow's members can rely on that.
            return new AllowedCpc(pRowBuilder);
        }

        /// <summary>
        /// Returns 'typeof(AllowedCpc)'.
        /// </summary>
        protected override Type GetRowType() {
            return typeof(AllowedCpc);
        }

        /// <summary>
        /// Gets the associated data source key name.
        /// </summary>
        /// <remarks>A data source key name identifies the server and database described
        /// by the metadata for this table.</remarks>
        public override string DataSourceKeyName {
            get {
                // A fixed literal, so every instance of this table reports the same data source
                // key.
                return @"default";
            }
        }

        #endregion

        #region Columns

        /// <summary>
        /// Lazy cache: the first call looks the column up by name through GetColumn and stores it,
        /// and later calls return the stored reference without a lookup. The next three properties
        /// follow the same pattern.
        /// </summary>
        public DataColumn CpcCodeDeclarationTypeIDColumn {
            get {
                if ((this.mCpcCodeDeclarationTypeIDColumn != null)) return this.mCpcCodeDeclarationTypeIDColumn;
                this.mCpcCodeDeclarationTypeIDColumn = base.GetColumn(("CpcCodeDeclarationTypeID"), true);
                return this.mCpcCodeDeclarationTypeIDColumn;
            }
        }

        public DataColumn CpcCodeIDColumn {
            get {
                if ((this.mCpcCodeIDColumn != null)) return this.mCpcCodeIDColumn;
                this.mCpcCodeIDColumn = base.GetColumn(("CpcCodeID"), true);
                return this.mCpcCodeIDColumn;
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
                if ((this.mModifiedOnColumn != null)) return this.mModifiedOnColumn;
                this.mModifiedOnColumn = base.GetColumn(("ModifiedOn"), true);
                return this.mModifiedOnColumn;
            }
        }
        #endregion

        /// <summary>
        /// Builds the mapping to Declaration.AllowedCpc with SourceColumnNames set to "*" and a
        /// fixed set of column mappings.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);

            mappingInfo.SourceOwnerName = "Declaration";
            mappingInfo.SourceTableName = "AllowedCpc";
            mappingInfo.ConcurrencyColumnName = @"";
            mappingInfo.SourceColumnNames = @"*";

            // The collection is cleared first, so it ends up holding exactly these four pairs.
            // Each pair maps a source column to a dataset column of the same name, for example
            // "CpcCodeID" to "CpcCodeID"; a column added to the table without a pair here is not
            // in this list.
            DataColumnMappingCollection columnMappings = mappingInfo.TableMapping.ColumnMappings;
            columnMappings.Clear();
            columnMappings.Add("CpcCodeDeclarationTypeID","CpcCodeDeclarationTypeID");
            columnMappings.Add("CpcCodeID","CpcCodeID");
            columnMappings.Add("DeclarationTypeID","DeclarationTypeID");
            columnMappings.Add("ModifiedOn","ModifiedOn");
            return mappingInfo;
        }
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        /// <summary>
        /// Runs the base setup first, then sets each column's caption to its own name. Reading the
        /// column properties here also fills the four cached fields.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();

            this.CpcCodeDeclarationTypeIDColumn.Caption = "CpcCodeDeclarationTypeID";
            this.CpcCodeIDColumn.Caption = "CpcCodeID";
            this.DeclarationTypeIDColumn.Caption = "DeclarationTypeID";
            this.ModifiedOnColumn.Caption = "ModifiedOn";
        }
    }

    #region AllowedCpcDataRow

    /// <summary>
    /// Represents strongly named DataRow class. 
    /// </summary>
    [Serializable]
    public abstract class AllowedCpcDataRow : DeclarationBusinessObjectBase, IRdbEntity {
        #region Fields

        /// <summary>
        /// Static column metadata. CpcCodeDeclarationTypeID alone has the second flag set and has
        /// no setter below. CpcCodeID and DeclarationTypeID are non-nullable Guids, and ModifiedOn
        /// is the only nullable column, matching the nullable argument in each getter's
        /// GetColumnValue call.
        /// </summary>
        public static readonly EntityColumn CpcCodeDeclarationTypeIDEntityColumn = new EntityColumn(typeof(AllowedCpc), "CpcCodeDeclarationTypeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn CpcCodeIDEntityColumn = new EntityColumn(typeof(AllowedCpc), "CpcCodeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn DeclarationTypeIDEntityColumn = new EntityColumn(typeof(AllowedCpc), "DeclarationTypeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(AllowedCpc), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        #endregion

        #region Private/Protected Constructors

        /// <summary>
        /// Internal constructor.  Applications use one of the Create methods.
        /// </summary>
        protected AllowedCpcDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

        #endregion
        #region Static Members

        #region GetTableType

        /// <summary>
        ///  Gets a Type representation of the table.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new System.Type GetTableType() {
            // Names the table type paired with this row. Because it is static and hidden with new,
            // the result depends on the compile-time type used in the call.
            return typeof(AllowedCpcDataTable);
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
        public AllowedCpcDataTable TypedTable { get { return (AllowedCpcDataTable)base.Table; } }

        #endregion
        #region SqlWhereClause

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
        /// Constant false for every row.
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

        #region Cpc

        /// <summary>
        /// Gets or sets the related 'Cpc'.
        /// </summary>
        [RelationProperty(@"Cpc_AllowedCpc", QueryDirection.ToParent)]
        public virtual Cpc Cpc {
            // Offers the read to the "Cpc" interceptor first, passing GetCpcImpl as the default.
            // If GetInterceptor returns true, its out value is returned; otherwise GetCpcImpl runs
            // directly.
            get {
                Cpc val;
                if ((this.GetInterceptor("Cpc", delegate() { return this.GetCpcImpl(); }, out val))) {
                    return val;
                }
                return this.GetCpcImpl();
            }
            set {
                // A false result from SetInterceptor means no interceptor took the write, so
                // SetCpcImpl runs here. On true, the write is left to the interceptor, which
                // received SetCpcImpl as a delegate.
                if ((!this.SetInterceptor("Cpc", value, delegate(Cpc val) { this.SetCpcImpl(val); }))) {
                    this.SetCpcImpl(value);
                }
            }
        }

        private Cpc GetCpcImpl() {
            // Looks up the parent through the Cpc_AllowedCpc relation with the default query
            // strategy. The cast throws InvalidCastException if the relation yields anything other
            // than a Cpc.
            return ((Cpc)(this.GetParent(EntityRelations.Cpc_AllowedCpc, base.PersistenceManager.DefaultQueryStrategy)));
        }

        private void SetCpcImpl(Cpc value) {
            // Null clears the CpcCodeID foreign key; otherwise the key is taken from the given Cpc
            // through its CpcCodeIDColumn rather than from a raw Guid.
            if ((value == null)) {
                this.SetNull(this.CpcCodeIDColumn);
            }
            else {
                this.SetColumnValue(this.CpcCodeIDColumn, value, value.CpcCodeIDColumn);
            }
            // Raised after either branch, once the column write is done, under the relation name
            // "Cpc" rather than the column name.
            OnPropertyChanged((new PropertyChangedEventArgs(("Cpc"))));
        }
        #endregion
        
        #region DeclarationType

        /// <summary>
        /// Gets or sets the related 'DeclarationType'.
        /// </summary>
        [RelationProperty(@"DeclarationType_AllowedCpc", QueryDirection.ToParent)]
        public virtual DeclarationType DeclarationType {
            get {
                DeclarationType val;
                // Same interceptor-then-Impl order as Cpc, under the name "DeclarationType".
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
            return ((DeclarationType)(this.GetParent(EntityRelations.DeclarationType_AllowedCpc, base.PersistenceManager.DefaultQueryStrategy)));
        }

        /// <summary>
        /// Null clears DeclarationTypeID; a DeclarationType supplies the key from its own
        /// DeclarationTypeIDColumn. The "DeclarationType" change notice follows either branch.
        /// </summary>
        private void SetDeclarationTypeImpl(DeclarationType value) {
            if ((value == null)) {
                this.SetNull(this.DeclarationTypeIDColumn);
            }
            else {
                this.SetColumnValue(this.DeclarationTypeIDColumn, value, value.DeclarationTypeIDColumn);
            }
            OnPropertyChanged((new PropertyChangedEventArgs(("DeclarationType"))));
        }
        #endregion

        #endregion
        #region Properties

        #region CpcCodeDeclarationTypeID

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CpcCodeDeclarationTypeIDColumn {
            // Forwards to the table's cached column, so the row's table must be an
            // AllowedCpcDataTable for the TypedTable cast to succeed.
            get { return this.TypedTable.CpcCodeDeclarationTypeIDColumn; }
        }

        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid CpcCodeDeclarationTypeID {
            // Getter only: the key can be read, interceptor first, but this class offers no way to
            // set it.
            get {
                System.Guid val;
                if ((this.GetInterceptor("CpcCodeDeclarationTypeID", delegate() { return this.GetCpcCodeDeclarationTypeIDImpl(); }, out val))) {
                    return val;
                }
                return this.GetCpcCodeDeclarationTypeIDImpl();
            }
        }

        private System.Guid GetCpcCodeDeclarationTypeIDImpl() {
            // Non-nullable read, cast straight to Guid.
            return (System.Guid)this.GetColumnValue(this.CpcCodeDeclarationTypeIDColumn, typeof(System.Guid), false);
        }
        #endregion

        #region CpcCodeID

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CpcCodeIDColumn {
            get { return this.TypedTable.CpcCodeIDColumn; }
        }

        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid CpcCodeID {
            get {
                System.Guid val;
                if ((this.GetInterceptor("CpcCodeID", delegate() { return this.GetCpcCodeIDImpl(); }, out val))) {
                    return val;
                }
                return this.GetCpcCodeIDImpl();
            }
            set {
                // The write goes to the interceptor first. SetCpcCodeIDImpl writes the raw Guid
                // and, unlike the Cpc relation setter, raises no "Cpc" change notice itself.
                if ((!this.SetInterceptor("CpcCodeID", value, delegate(System.Guid val) { this.SetCpcCodeIDImpl(val); }))) {
                    this.SetCpcCodeIDImpl(value);
                }
            }
        }

        private System.Guid GetCpcCodeIDImpl() {
            return (System.Guid)this.GetColumnValue(this.CpcCodeIDColumn, typeof(System.Guid), false);
        }

        private void SetCpcCodeIDImpl(System.Guid value) {
            this.SetColumnValue(this.CpcCodeIDColumn, value);
        }
        #endregion

        #region DeclarationTypeID

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn DeclarationTypeIDColumn {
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
                    // Same pattern as CpcCodeID: the raw Guid is written with no "DeclarationType"
                    // change notice raised here.
                    this.SetDeclarationTypeIDImpl(value);
                }
            }
        }

        private System.Guid GetDeclarationTypeIDImpl() {
            return (System.Guid)this.GetColumnValue(this.DeclarationTypeIDColumn, typeof(System.Guid), false);
        }

        private void SetDeclarationTypeIDImpl(System.Guid value) {
            this.SetColumnValue(this.DeclarationTypeIDColumn, value);
        }
        #endregion

        #region ModifiedOn

        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedOnColumn {
            get { return this.TypedTable.ModifiedOnColumn; }
        }

        /// <summary>
        /// The only nullable property: it is exposed as DateTime? while GetColumnValue is given
        /// typeof(DateTime) and nullable true.
        /// </summary>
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
            // The cast to DateTime? lets a null result pass through instead of failing an unboxing
            // cast.
            return (System.DateTime?)this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true);
        }

        private void SetModifiedOnImpl(System.DateTime? value) {
            // Passes the nullable value straight to SetColumnValue, which decides what a null
            // becomes in the column.
            this.SetColumnValue(this.ModifiedOnColumn, value);
        }
        #endregion
        #endregion
        #endregion Instance Members
    }
    #endregion

    /// <summary>
    /// Class for DataTable 'Declaration_AllowedCpc'
    /// </summary>
    [Serializable]
    public sealed partial class AllowedCpc : AllowedCpcDataRow {
        #region Construction

        /// <summary>
        /// Objects of type <see cref="AllowedCpc"/> cannot be directly instantiated.
        /// </summary>
        AllowedCpc() : this((DataRowBuilder)null) { }

        /// <summary>
        /// Internal constructor.  Applications use one of the Create methods.
        /// </summary>
        public AllowedCpc(DataRowBuilder rowBuilder) : base(rowBuilder) { }
        #endregion
    }
}
