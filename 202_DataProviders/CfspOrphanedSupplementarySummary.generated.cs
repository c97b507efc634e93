/*
 * Maps rows of the CfspOrphanedSupplementarySummary source table, under owner Declaration, to a
 * typed DataTable and an abstract typed row. The table looks up its eight columns by name on first
 * use and caches them, builds a one-to-one column mapping with RowVersion as the concurrency
 * column, and sets captions. A row reaches every column through TypedTable, so it must belong to
 * this table type. Each value and relation property offers its get or set to an interceptor keyed
 * by the property name, then falls back to a private Impl method that reads or writes the column.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using System.Data;
    using System.Runtime.Serialization;
    using System.ComponentModel;
    using System.Data.Common;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Persistence;
    using FensaFen.Util;
    
    /// <summary>
    /// CfspOrphanedSupplementarySummary table.
    /// </summary>
    [Serializable()]
    [BindingBrowsableAttribute(false)]
    public class CfspOrphanedSupplementarySummaryDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
        
        #region Private Data Members
        
        /// <summary>
        /// Cache for the column returned by CfspOrphanedSupplementarySummaryIDColumn. It stays null
        /// until that property is first read; after that, the same DataColumn object is handed back
        /// without another lookup.
        /// </summary>
        private DataColumn mCfspOrphanedSupplementarySummaryIDColumn;
        
        /// <summary>
        /// Cache behind DeclarationIDColumn. It is filled on first read, and that column also holds
        /// the foreign key written by the SupplementaryDeclaration relation setter.
        /// </summary>
        private DataColumn mDeclarationIDColumn;
        
        /// <summary>
        /// Cache behind FsdDeclarationIDColumn. It is filled on first read, and the FsdDeclaration
        /// relation setter writes its key into that column.
        /// </summary>
        private DataColumn mFsdDeclarationIDColumn;
        
        /// <summary>
        /// Cache behind AuthorisedTraderIDColumn, filled on first read.
        /// </summary>
        private DataColumn mAuthorisedTraderIDColumn;
        
        /// <summary>
        /// Cache behind ReportingDueDateColumn, filled on first read.
        /// </summary>
        private DataColumn mReportingDueDateColumn;
        
        /// <summary>
        /// Cache behind ReportingAcceptanceDateColumn, filled on first read.
        /// </summary>
        private DataColumn mReportingAcceptanceDateColumn;
        
        /// <summary>
        /// Cache behind RowVersionColumn, filled on first read. The same column is named as the
        /// concurrency column in CreateTableMappingInfo.
        /// </summary>
        private DataColumn mRowVersionColumn;
        
        /// <summary>
        /// Cache behind BranchReferenceCodeColumn, filled on first read.
        /// </summary>
        private DataColumn mBranchReferenceCodeColumn;
        
        #endregion
        
        #region Constructors
        
        /// <summary>
        /// Construct a new <see cref="CfspOrphanedSupplementarySummaryDataTable"/> instance.
        /// </summary>
        public CfspOrphanedSupplementarySummaryDataTable() {
        }
        
        /// <summary>
        /// Construct a new <see cref="CfspOrphanedSupplementarySummaryDataTable"/> instance using the specified serialization information.
        /// </summary>
        /// <param name="pInfo">A <see cref="SerializationInfo"/> object containing information to use for serialization.</param>
        /// <param name="pContext">A <see cref="StreamingContext"/> object indicating the serialization context.</param>
        protected CfspOrphanedSupplementarySummaryDataTable(SerializationInfo pInfo, StreamingContext pContext) : 
                base(pInfo, pContext) {
        }
        
        #endregion
        
        #region Protected Methods
        
        /// <summary>
        /// Create a <see cref="CfspOrphanedSupplementarySummary"/> using a builder.
        /// </summary>
        /// <param name="pRowBuilder">A <see cref="DataRowBuilder"/> object.</param>
        /// <returns>DataRow object</returns>
        protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder ) {
            // DataTable calls this for every row it creates, including NewRow and rows filled from
            // the data source. Every row in this table is therefore a
            // CfspOrphanedSupplementarySummary, and the cast in the row's TypedTable depends on
            // that. The type returned here must stay the one GetRowType reports.
            return new CfspOrphanedSupplementarySummary(pRowBuilder);
        }
        
        /// <summary>
        /// Gets the <see cref="Type"/> of the <see cref="CfspOrphanedSupplementarySummary"/> class.
        /// </summary>
        /// <returns><see cref="Type"/> object</returns>
        protected override Type GetRowType() {
            // DataTable uses this type when it builds typed row arrays. It has to match the object
            // NewRowFromBuilder creates, or those arrays and the created rows disagree.
            return typeof(CfspOrphanedSupplementarySummary);
        }
        #endregion
        
        #region Public Properties
        
        /// <summary>
        /// Gets the owning data source key name.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                // The value is a constant, so every instance of this table reports the same data
                // source key, regardless of which data set it sits in.
                return "default";
            }
        }
        
        /// <summary>
        /// Gets the CfspOrphanedSupplementarySummaryID DataColumn.
        /// </summary>
        public DataColumn CfspOrphanedSupplementarySummaryIDColumn {
            get {
                // Fast path: once the column has been found, later reads return the cached object
                // without calling GetColumn again.
                if ((this.mCfspOrphanedSupplementarySummaryIDColumn != null)) {
                    return this.mCfspOrphanedSupplementarySummaryIDColumn;
                }
                // The name passed here is the same string used in the mapping and captions below,
                // so renaming the column means changing all three places. If GetColumn returned
                // null, the cache would stay null and the lookup would run again on the next read.
                this.mCfspOrphanedSupplementarySummaryIDColumn = base.GetColumn("CfspOrphanedSupplementarySummaryID", true);
                return this.mCfspOrphanedSupplementarySummaryIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the DeclarationID DataColumn.
        /// </summary>
        public DataColumn DeclarationIDColumn {
            get {
                // The same cache-then-lookup pattern as CfspOrphanedSupplementarySummaryIDColumn,
                // used for the foreign key column that links to the SupplementaryDeclaration
                // parent.
                if ((this.mDeclarationIDColumn != null)) {
                    return this.mDeclarationIDColumn;
                }
                // The string must match the DeclarationID entry added in CreateTableMappingInfo.
                this.mDeclarationIDColumn = base.GetColumn("DeclarationID", true);
                return this.mDeclarationIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the FsdDeclarationID DataColumn.
        /// </summary>
        public DataColumn FsdDeclarationIDColumn {
            get {
                // The cached column is also the one the FsdDeclaration relation setter writes or
                // clears.
                if ((this.mFsdDeclarationIDColumn != null)) {
                    return this.mFsdDeclarationIDColumn;
                }
                // The string must match the FsdDeclarationID entry in the mapping.
                this.mFsdDeclarationIDColumn = base.GetColumn("FsdDeclarationID", true);
                return this.mFsdDeclarationIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the AuthorisedTraderID DataColumn.
        /// </summary>
        public DataColumn AuthorisedTraderIDColumn {
            get {
                if ((this.mAuthorisedTraderIDColumn != null)) {
                    return this.mAuthorisedTraderIDColumn;
                }
                // Looks up the column by its exact name and stores the result for later calls.
                this.mAuthorisedTraderIDColumn = base.GetColumn("AuthorisedTraderID", true);
                return this.mAuthorisedTraderIDColumn;
            }
        }
        
        /// <summary>
        /// Gets the ReportingDueDate DataColumn.
        /// </summary>
        public DataColumn ReportingDueDateColumn {
            get {
                if ((this.mReportingDueDateColumn != null)) {
                    return this.mReportingDueDateColumn;
                }
                // Looks up the column by its exact name and stores the result for later calls.
                this.mReportingDueDateColumn = base.GetColumn("ReportingDueDate", true);
                return this.mReportingDueDateColumn;
            }
        }
        
        /// <summary>
        /// Gets the ReportingAcceptanceDate DataColumn.
        /// </summary>
        public DataColumn ReportingAcceptanceDateColumn {
            get {
                if ((this.mReportingAcceptanceDateColumn != null)) {
                    return this.mReportingAcceptanceDateColumn;
                }
                // Looks up the column by its exact name and stores the result for later calls.
                this.mReportingAcceptanceDateColumn = base.GetColumn("ReportingAcceptanceDate", true);
                return this.mReportingAcceptanceDateColumn;
            }
        }
        
        /// <summary>
        /// Gets the RowVersion DataColumn.
        /// </summary>
        public DataColumn RowVersionColumn {
            get {
                if ((this.mRowVersionColumn != null)) {
                    return this.mRowVersionColumn;
                }
                // This column is also registered as ConcurrencyColumnName in
                // CreateTableMappingInfo, so the cached object is the one the persistence layer
                // was told to use for concurrency.
                this.mRowVersionColumn = base.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
            }
        }
        
        /// <summary>
        /// Gets the BranchReferenceCode DataColumn.
        /// </summary>
        public DataColumn BranchReferenceCodeColumn {
            get {
                if ((this.mBranchReferenceCodeColumn != null)) {
                    return this.mBranchReferenceCodeColumn;
                }
                // Looks up the column by its exact name and stores the result for later calls.
                this.mBranchReferenceCodeColumn = base.GetColumn("BranchReferenceCode", true);
                return this.mBranchReferenceCodeColumn;
            }
        }
        #endregion

        #region Protected Members
        
        /// <summary>
        /// Creates the default <see cref="FensaFen.Persistence.TableMappingInfo" /> instance.
        /// </summary>
        /// <returns><see cref="FensaFen.Persistence.TableMappingInfo" /> object</returns>
        protected override TableMappingInfo CreateTableMappingInfo() {
            // The mapping info is built for this table instance. The settings below describe where
            // the rows come from and how source columns map onto the DataTable columns.
            RdbTableMappingInfo info = new RdbTableMappingInfo(this);
            // Owner name and table name together identify the source table that this typed table
            // reads from and writes to.
            info.SourceOwnerName = "Declaration";
            info.SourceTableName = "CfspOrphanedSupplementarySummary";
            // Names the RowVersion column as the concurrency column. That column is also mapped
            // below and exposed on the row as a settable int property.
            info.ConcurrencyColumnName = @"RowVersion";
            info.SourceColumnNames = "*";
            // Works on the mapping's own ColumnMappings collection, so the changes below go
            // straight into the returned info.
            DataColumnMappingCollection mappings = info.TableMapping.ColumnMappings;
            // Clearing first leaves exactly the eight pairs added below, whatever the collection
            // held when the mapping info was created.
            mappings.Clear();
            // Each Add pairs a source column name with a DataTable column name. Here the two are
            // identical, e.g. source column DeclarationID fills the DataTable column
            // DeclarationID. A new column needs an entry here plus a matching property and
            // GetColumn name.
            mappings.Add(@"CfspOrphanedSupplementarySummaryID", @"CfspOrphanedSupplementarySummaryID");
            mappings.Add(@"DeclarationID", @"DeclarationID");
            mappings.Add(@"FsdDeclarationID", @"FsdDeclarationID");
            mappings.Add(@"AuthorisedTraderID", @"AuthorisedTraderID");
            mappings.Add(@"ReportingDueDate", @"ReportingDueDate");
            mappings.Add(@"ReportingAcceptanceDate", @"ReportingAcceptanceDate");
            // The concurrency column is mapped like any other column, so its value is loaded into
            // the row alongside the data.
            mappings.Add(@"RowVersion", @"RowVersion");
            mappings.Add(@"BranchReferenceCode", @"BranchReferenceCode");
            return info;
        }
        
        /// <summary>
        /// Invoked after <see cref="DataTable.InitVars()"/> or <see cref="DataTable.InitClass()"/> has been called.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            // To update the default source mapping for this
            // type call UpdateDefaultTableMappingInfo here.
            base.UpdateTableMappingInfo();
        }
        
        #endregion
        
        #region Public Members
        
        /// <summary>
        /// Intializes the data table columns properties.
        /// </summary>
        public override void InitColumnProperties() {
            // The base initialisation runs first, then each caption is set. Reading each column
            // property here also resolves and caches the column as a side effect.
            base.InitColumnProperties();
            // Every caption equals its column name, e.g. the column DeclarationID gets the caption
            // DeclarationID.
            this.CfspOrphanedSupplementarySummaryIDColumn.Caption = "CfspOrphanedSupplementarySummaryID";
            this.DeclarationIDColumn.Caption = "DeclarationID";
            this.FsdDeclarationIDColumn.Caption = "FsdDeclarationID";
            this.AuthorisedTraderIDColumn.Caption = "AuthorisedTraderID";
            this.ReportingDueDateColumn.Caption = "ReportingDueDate";
            this.ReportingAcceptanceDateColumn.Caption = "ReportingAcceptanceDate";
            this.RowVersionColumn.Caption = "RowVersion";
            // The last of the eight columns. A newly added column gets no caption unless a line is
            // added here.
            this.BranchReferenceCodeColumn.Caption = "BranchReferenceCode";
        }
        #endregion
    }
    
    /// <summary>
    /// CfspOrphanedSupplementarySummary data row.
    /// </summary>
    [Serializable()]
    public abstract class CfspOrphanedSupplementarySummaryDataRow : DeclarationBusinessObjectBase, IRdbEntity {
        
        #region Constructors
        
        /// <summary>
        /// Constructs a new instance of <see cref="CfspOrphanedSupplementarySummaryDataRow"/>.
        /// </summary>
        /// <param name="pRowBuilder">A <see cref="DataRowBuilder" /> object.</param>
        protected CfspOrphanedSupplementarySummaryDataRow(DataRowBuilder pRowBuilder) : 
                base(pRowBuilder) {
        }
        #endregion

        #region Public members
        
        /// <summary>
        /// Gets the typed <see cref="FensaFen.Persistence.DataTable" /> instance containing this row.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public CfspOrphanedSupplementarySummaryDataTable TypedTable {
            get {
                // Every column property on the row goes through this cast. A row held by any other
                // DataTable type fails with an InvalidCastException on its first column access.
                return ((CfspOrphanedSupplementarySummaryDataTable)(this.Table));
            }
        }
        
        /// <summary>
        /// Type of the data table class.
        /// </summary>
        /// <returns>The table data type.</returns>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static System.Type GetTableType() {
            // Static counterpart of the table's GetRowType: it gives the table class from the row
            // side without needing an instance.
            return typeof(CfspOrphanedSupplementarySummaryDataTable);
        }
        
        /// <summary>
        /// The SQL WHERE clause used by the data source for this entity type.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual string SqlWhereClause {
            get {
                // Virtual, so a subclass can supply its own clause. This class returns an empty
                // string.
                return "";
            }
        }
        
        /// <summary>
        /// Whether or not to use the DISTINCT keyword in the generated SELECT statement.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual bool ForceSqlDistinct {
            get {
                // Virtual, and false unless a subclass overrides it.
                return false;
            }
        }
        
        /// <summary>
        /// Gets or sets the SupplementaryDeclaration relation property.
        /// </summary>
        [RelationProperty("Declaration_CfspOrphanedSupplementarySummary", QueryDirection.ParentQuery)]
        public virtual Declaration SupplementaryDeclaration {
            // The getter passes the Impl method to the interceptor, so an interceptor can call it
            // or replace the result. When GetInterceptor returns false, the Impl method runs
            // directly.
            get {
				Declaration value;
				// A true result means the interceptor supplied the value in value, and the
				// relation lookup below is skipped.
				if( GetInterceptor<Declaration>("SupplementaryDeclaration", GetSupplementaryDeclarationImpl, out value)){
					return value;
				}
				return GetSupplementaryDeclarationImpl();
            }
            // The setter runs SetSupplementaryDeclarationImpl itself only when SetInterceptor
            // reports, by returning false, that it did not handle the assignment.
            set {
				if(!SetInterceptor<Declaration>("SupplementaryDeclaration", value, SetSupplementaryDeclarationImpl)){
					SetSupplementaryDeclarationImpl(value);
				}
            }
        }
        private Declaration GetSupplementaryDeclarationImpl(){
			// Resolves the parent Declaration through the
			// Declaration_CfspOrphanedSupplementarySummary relation, which the attribute above
			// marks as a parent query, using the persistence manager's default query strategy.
			return this.GetParent<Declaration>(EntityRelations.Declaration_CfspOrphanedSupplementarySummary, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetSupplementaryDeclarationImpl(Declaration value) {
            // Assigning null clears the link by setting DeclarationID to null in the row rather
            // than removing the row.
            if ((value == null)) {
                this.SetNull(this.DeclarationIDColumn);
            } else {
                // For a non-null parent, the value of the parent's DeclarationIDColumn is written
                // into this row's DeclarationIDColumn, so the foreign key follows the parent's
                // key.
                this.SetColumnValue(this.DeclarationIDColumn, value, value.DeclarationIDColumn);
            }
            // Raised in both the null and non-null branches, under the relation property's name
            // rather than the column name.
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("SupplementaryDeclaration"));
        }
        /// <summary>
        /// Gets or sets the FsdDeclaration relation property.
        /// </summary>
        [RelationProperty("Declaration_CfspOrphanedSupplementarySummary_1", QueryDirection.ParentQuery)]
        public virtual Declaration FsdDeclaration {
            // Same interceptor-first pattern as SupplementaryDeclaration, but over the second
            // relation to Declaration. One row can therefore point at two Declaration rows, or at
            // the same one twice.
            get {
				Declaration value;
				if( GetInterceptor<Declaration>("FsdDeclaration", GetFsdDeclarationImpl, out value)){
					return value;
				}
				return GetFsdDeclarationImpl();
            }
            set {
				// Falls back to SetFsdDeclarationImpl only when SetInterceptor returns false.
				if(!SetInterceptor<Declaration>("FsdDeclaration", value, SetFsdDeclarationImpl)){
					SetFsdDeclarationImpl(value);
				}
            }
        }
        private Declaration GetFsdDeclarationImpl(){
			// Uses relation Declaration_CfspOrphanedSupplementarySummary_1, the second relation to
			// the same parent type, so that the two parents stay distinct.
			return this.GetParent<Declaration>(EntityRelations.Declaration_CfspOrphanedSupplementarySummary_1, PersistenceManager.DefaultQueryStrategy);
        }
        private void SetFsdDeclarationImpl(Declaration value) {
            // A null parent clears FsdDeclarationID. Unlike DeclarationID, this column is exposed
            // as Guid? and read with the nullable flag, so a cleared value reads back as null.
            if ((value == null)) {
                this.SetNull(this.FsdDeclarationIDColumn);
            } else {
                // The parent's DeclarationIDColumn is also the source here. Both relations key on
                // the parent's DeclarationID, and they differ only in which of this row's columns
                // receives it.
                this.SetColumnValue(this.FsdDeclarationIDColumn, value, value.DeclarationIDColumn);
            }
            // The change notification carries the relation name FsdDeclaration.
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("FsdDeclaration"));
        }
        
        /// <summary>
        /// Gets the CfspOrphanedSupplementarySummaryID DataColumn.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn CfspOrphanedSupplementarySummaryIDColumn {
            get {
                // The row has no column cache of its own: each read goes through TypedTable to the
                // table's cached DataColumn.
                return this.TypedTable.CfspOrphanedSupplementarySummaryIDColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the CfspOrphanedSupplementarySummaryID property value.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid CfspOrphanedSupplementarySummaryID {
            // There is only a getter, so the key cannot be assigned through this property. It is
            // also the only column whose EntityColumn passes true as the second flag.
            get {
				System.Guid value;
				if( GetInterceptor<System.Guid>("CfspOrphanedSupplementarySummaryID", GetCfspOrphanedSupplementarySummaryIDImpl, out value)){
					return value;
				}
				return GetCfspOrphanedSupplementarySummaryIDImpl();
            }
        }
        private System.Guid GetCfspOrphanedSupplementarySummaryIDImpl(){
			// Passes false as the third argument and casts straight to Guid. The nullable
			// properties in this class pass true instead.
			return ((System.Guid)(this.GetColumnValue(this.CfspOrphanedSupplementarySummaryIDColumn, typeof(System.Guid), false)));
        }
        
        /// <summary>
        /// Gets the DeclarationID DataColumn.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn DeclarationIDColumn {
            get {
                return this.TypedTable.DeclarationIDColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the DeclarationID property value.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid DeclarationID {
            get {
				System.Guid value;
				// Interceptor first; when it returns false, the column is read directly.
				if( GetInterceptor<System.Guid>("DeclarationID", GetDeclarationIDImpl, out value)){
					return value;
				}
				return GetDeclarationIDImpl();
            }
            set {
				// The setter writes the column value directly. It raises no property-changed event
				// here, unlike the relation setters.
				if(!SetInterceptor<System.Guid>("DeclarationID", value, SetDeclarationIDImpl)){
					SetDeclarationIDImpl(value);
				}
            }
        }
        private System.Guid GetDeclarationIDImpl(){
			// Read with the non-nullable flag and cast to Guid, the same way as the key column.
			return ((System.Guid)(this.GetColumnValue(this.DeclarationIDColumn, typeof(System.Guid), false)));
        }
        private void SetDeclarationIDImpl(System.Guid value) {
            this.SetColumnValue(this.DeclarationIDColumn, value);
        }
        
        /// <summary>
        /// Gets the FsdDeclarationID DataColumn.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn FsdDeclarationIDColumn {
            get {
                return this.TypedTable.FsdDeclarationIDColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the FsdDeclarationID property value.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? FsdDeclarationID {
            get {
				System.Guid? value;
				// The interceptor is typed on Guid? to match the nullable property type.
				if( GetInterceptor<System.Guid?>("FsdDeclarationID", GetFsdDeclarationIDImpl, out value)){
					return value;
				}
				return GetFsdDeclarationIDImpl();
            }
            set {
				if(!SetInterceptor<System.Guid?>("FsdDeclarationID", value, SetFsdDeclarationIDImpl)){
					SetFsdDeclarationIDImpl(value);
				}
            }
        }
        private System.Guid? GetFsdDeclarationIDImpl(){
			// Passes true and casts to Guid?. This matches the FsdDeclarationID EntityColumn,
			// whose first flag is true, as it is for every property whose getter passes true here.
			return ((System.Guid?)(this.GetColumnValue(this.FsdDeclarationIDColumn, typeof(System.Guid), true)));
        }
        private void SetFsdDeclarationIDImpl(System.Guid? value) {
            // A null value passes through to SetColumnValue unchanged.
            this.SetColumnValue(this.FsdDeclarationIDColumn, value);
        }
        
        /// <summary>
        /// Gets the AuthorisedTraderID DataColumn.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn AuthorisedTraderIDColumn {
            get {
                return this.TypedTable.AuthorisedTraderIDColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the AuthorisedTraderID property value.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid AuthorisedTraderID {
            get {
				System.Guid value;
				// Interceptor first; otherwise the Guid is read from the column.
				if( GetInterceptor<System.Guid>("AuthorisedTraderID", GetAuthorisedTraderIDImpl, out value)){
					return value;
				}
				return GetAuthorisedTraderIDImpl();
            }
            set {
				if(!SetInterceptor<System.Guid>("AuthorisedTraderID", value, SetAuthorisedTraderIDImpl)){
					SetAuthorisedTraderIDImpl(value);
				}
            }
        }
        private System.Guid GetAuthorisedTraderIDImpl(){
			// Read with the non-nullable flag and cast to Guid. Its EntityColumn's first flag is
			// false, as it is for the other non-nullable properties.
			return ((System.Guid)(this.GetColumnValue(this.AuthorisedTraderIDColumn, typeof(System.Guid), false)));
        }
        private void SetAuthorisedTraderIDImpl(System.Guid value) {
            this.SetColumnValue(this.AuthorisedTraderIDColumn, value);
        }
        
        /// <summary>
        /// Gets the ReportingDueDate DataColumn.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn ReportingDueDateColumn {
            get {
                return this.TypedTable.ReportingDueDateColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the ReportingDueDate property value.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime? ReportingDueDate {
            get {
				System.DateTime? value;
				// Interceptor first; otherwise the date is read from the column.
				if( GetInterceptor<System.DateTime?>("ReportingDueDate", GetReportingDueDateImpl, out value)){
					return value;
				}
				return GetReportingDueDateImpl();
            }
            set {
				if(!SetInterceptor<System.DateTime?>("ReportingDueDate", value, SetReportingDueDateImpl)){
					SetReportingDueDateImpl(value);
				}
            }
        }
        private System.DateTime? GetReportingDueDateImpl(){
			// The column type is given as DateTime, while the result is cast to DateTime? with the
			// nullable flag true, so an unset due date reads as null.
			return ((System.DateTime?)(this.GetColumnValue(this.ReportingDueDateColumn, typeof(System.DateTime), true)));
        }
        private void SetReportingDueDateImpl(System.DateTime? value) {
            // A null date passes through to SetColumnValue unchanged.
            this.SetColumnValue(this.ReportingDueDateColumn, value);
        }
        
        /// <summary>
        /// Gets the ReportingAcceptanceDate DataColumn.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn ReportingAcceptanceDateColumn {
            get {
                return this.TypedTable.ReportingAcceptanceDateColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the ReportingAcceptanceDate property value.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime? ReportingAcceptanceDate {
            get {
				System.DateTime? value;
				// Interceptor first; otherwise the acceptance date is read from the column.
				if( GetInterceptor<System.DateTime?>("ReportingAcceptanceDate", GetReportingAcceptanceDateImpl, out value)){
					return value;
				}
				return GetReportingAcceptanceDateImpl();
            }
            set {
				if(!SetInterceptor<System.DateTime?>("ReportingAcceptanceDate", value, SetReportingAcceptanceDateImpl)){
					SetReportingAcceptanceDateImpl(value);
				}
            }
        }
        private System.DateTime? GetReportingAcceptanceDateImpl(){
			// Read the same way as ReportingDueDate: DateTime column type, nullable flag true,
			// result cast to DateTime?.
			return ((System.DateTime?)(this.GetColumnValue(this.ReportingAcceptanceDateColumn, typeof(System.DateTime), true)));
        }
        private void SetReportingAcceptanceDateImpl(System.DateTime? value) {
            this.SetColumnValue(this.ReportingAcceptanceDateColumn, value);
        }
        
        /// <summary>
        /// Gets the RowVersion DataColumn.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn RowVersionColumn {
            get {
                return this.TypedTable.RowVersionColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the RowVersion property value.
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int RowVersion {
            get {
				int value;
				// The interceptor is keyed on RowVersion; on a miss, the int is read from the
				// column.
				if( GetInterceptor<int>("RowVersion", GetRowVersionImpl, out value)){
					return value;
				}
				return GetRowVersionImpl();
            }
            set {
				// Writes to the column that CreateTableMappingInfo names as the concurrency
				// column.
				if(!SetInterceptor<int>("RowVersion", value, SetRowVersionImpl)){
					SetRowVersionImpl(value);
				}
            }
        }
        private int GetRowVersionImpl(){
			// Read with the non-nullable flag and cast to int.
			return ((int)(this.GetColumnValue(this.RowVersionColumn, typeof(int), false)));
        }
        private void SetRowVersionImpl(int value) {
            this.SetColumnValue(this.RowVersionColumn, value);
        }
        
        /// <summary>
        /// Gets the BranchReferenceCode DataColumn.
        /// </summary>
        [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        [BindingBrowsableAttribute(false)]
        public virtual System.Data.DataColumn BranchReferenceCodeColumn {
            get {
                return this.TypedTable.BranchReferenceCodeColumn;
            }
        }
        
        /// <summary>
        /// Gets or sets the BranchReferenceCode property value.
        /// </summary>
        [MaxTextLength(5)]
        [DBDataType(typeof(string))]
        public virtual string BranchReferenceCode {
            get {
				string value;
				// The interceptor is keyed on BranchReferenceCode; on a miss, the string is read
				// from the column.
				if( GetInterceptor<string>("BranchReferenceCode", GetBranchReferenceCodeImpl, out value)){
					return value;
				}
				return GetBranchReferenceCodeImpl();
            }
            set {
				// The MaxTextLength(5) attribute declares the limit. This setter and its Impl
				// method perform no length check of their own.
				if(!SetInterceptor<string>("BranchReferenceCode", value, SetBranchReferenceCodeImpl)){
					SetBranchReferenceCodeImpl(value);
				}
            }
        }
        private string GetBranchReferenceCodeImpl(){
			// Passes true and casts to string, so the column behaves like the other nullable
			// properties. Its EntityColumn's first flag is true as well.
			return ((string)(this.GetColumnValue(this.BranchReferenceCodeColumn, typeof(string), true)));
        }
        private void SetBranchReferenceCodeImpl(string value) {
            // The value goes to SetColumnValue unchanged, whether null or of any length.
            this.SetColumnValue(this.BranchReferenceCodeColumn, value);
        }
        #endregion
		/// <summary>The EntityColumn for the entity <see cref="CfspOrphanedSupplementarySummary"/>.CfspOrphanedSupplementarySummaryID property.</summary>
		public static readonly FensaFen.Persistence.EntityColumn CfspOrphanedSupplementarySummaryIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CfspOrphanedSupplementarySummary), "CfspOrphanedSupplementarySummaryID", typeof(System.Guid), false, true, false, DataSourceAccessType.Normal);

		/// <summary>The EntityColumn for the entity <see cref="CfspOrphanedSupplementarySummary"/>.DeclarationID property.</summary>
		public static readonly FensaFen.Persistence.EntityColumn DeclarationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CfspOrphanedSupplementarySummary), "DeclarationID", typeof(System.Guid), false, false, false, DataSourceAccessType.Normal);

		/// <summary>The EntityColumn for the entity <see cref="CfspOrphanedSupplementarySummary"/>.FsdDeclarationID property.</summary>
		public static readonly FensaFen.Persistence.EntityColumn FsdDeclarationIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CfspOrphanedSupplementarySummary), "FsdDeclarationID", typeof(System.Guid), true, false, false, DataSourceAccessType.Normal);

		/// <summary>The EntityColumn for the entity <see cref="CfspOrphanedSupplementarySummary"/>.AuthorisedTraderID property.</summary>
		public static readonly FensaFen.Persistence.EntityColumn AuthorisedTraderIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CfspOrphanedSupplementarySummary), "AuthorisedTraderID", typeof(System.Guid), false, false, false, DataSourceAccessType.Normal);

		/// <summary>The EntityColumn for the entity <see cref="CfspOrphanedSupplementarySummary"/>.ReportingDueDate property.</summary>
		public static readonly FensaFen.Persistence.EntityColumn ReportingDueDateEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CfspOrphanedSupplementarySummary), "ReportingDueDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.Normal);

		/// <summary>The EntityColumn for the entity <see cref="CfspOrphanedSupplementarySummary"/>.ReportingAcceptanceDate property.</summary>
		public static readonly FensaFen.Persistence.EntityColumn ReportingAcceptanceDateEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CfspOrphanedSupplementarySummary), "ReportingAcceptanceDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.Normal);

		/// <summary>The EntityColumn for the entity <see cref="CfspOrphanedSupplementarySummary"/>.RowVersion property.</summary>
		public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CfspOrphanedSupplementarySummary), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.Normal);

		/// <summary>The EntityColumn for the entity <see cref="CfspOrphanedSupplementarySummary"/>.BranchReferenceCode property.</summary>
		public static readonly FensaFen.Persistence.EntityColumn BranchReferenceCodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CfspOrphanedSupplementarySummary), "BranchReferenceCode", typeof(string), true, false, false, DataSourceAccessType.Normal);

    }
}
