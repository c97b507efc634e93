/*
 * Defines a typed table and an abstract typed row for tax line response records, kept in ADO.NET
 * DataTable form on top of the FensaFen persistence layer. The table creates TaxlineResponse rows,
 * finds its eight DataColumn objects by name on first use and caches them, and describes its
 * mapping to the TaxlineResponse source table under the Declaration owner, with RowVersion as the
 * concurrency column. The row class reads and writes values through its table's cached columns.
 * Each value and relation property asks GetInterceptor or SetInterceptor first and falls back to a
 * private Impl method, and each relation setter writes the matching foreign key column.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.Common;
    using System.Runtime.Serialization;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Rdb;

    /// <summary>
    /// Represents the strongly typed DataTable for 'TaxlineResponse'. Do not modify this generated class.
    /// </summary>
    [Serializable, BindingBrowsable(false)]
    public class TaxlineResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

        #region Fields

        /// <summary>
        /// Cached column objects, one per mapped column; each stays null until its property below
        /// first finds the column, and nothing in this class resets them afterwards.
        /// </summary>
        DataColumn mTaxLineResponseIDColumn;
        DataColumn mTaxTypeIDColumn;
        DataColumn mTaxPaymentMethodIDColumn;
        DataColumn mTaxRateIDColumn;
        DataColumn mTaxOverrideIDColumn;
        DataColumn mTaxRevenueColumn;
        DataColumn mPreviousTaxRevenueColumn;
        DataColumn mRowVersionColumn;
        #endregion // Fields

        #region Constructors
        public TaxlineResponseDataTable() : base() {}
        /// <summary>
        /// Rebuilds the table from serialized state through the base class; the cached column
        /// fields are not set here, so they start null and are filled again on first access.
        /// </summary>
        protected TaxlineResponseDataTable(SerializationInfo pInfo, StreamingContext pContext) 
            : base(pInfo, pContext) {}

        #endregion // Constructors

        #region Main Table-related Methods
        /// <summary>
        /// DataTable calls this hook whenever it needs a new row, for NewRow and for loaded data,
        /// so every row in this table is created as a TaxlineResponse.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new TaxlineResponse(pRowBuilder);
        }

        /// <summary>
        /// Must name the same type that NewRowFromBuilder creates, or the table would report a row
        /// type that differs from the rows it actually holds.
        /// </summary>
        protected override Type GetRowType() { 
            return typeof(TaxlineResponse);
        }
        #endregion // Main Table-related Methods

        #region Overrides
        /// <summary>
        /// Names the data source key used for persistence; every instance returns the same key.
        /// </summary>
        public override string DataSourceKeyName { get { return "default"; } }
        #endregion // Overrides

        #region All Columns Properties
        /// <summary>
        /// The first call looks the column up by name and stores it, and later calls return the
        /// stored object. If the lookup yields null, the field stays null and the next call looks
        /// again. The seven column properties below follow the same pattern, each with its own
        /// column name.
        /// </summary>
        public DataColumn TaxLineResponseIDColumn {
            get {
                if (mTaxLineResponseIDColumn != null) return mTaxLineResponseIDColumn;
                mTaxLineResponseIDColumn = GetColumn("TaxLineResponseID", true);
                return mTaxLineResponseIDColumn;
            }
        }
        public DataColumn TaxTypeIDColumn {
            get {
                if (mTaxTypeIDColumn != null) return mTaxTypeIDColumn;
                mTaxTypeIDColumn = GetColumn("TaxTypeID", true);
                return mTaxTypeIDColumn;
            }
        }
        public DataColumn TaxPaymentMethodIDColumn {
            get {
                if (mTaxPaymentMethodIDColumn != null) return mTaxPaymentMethodIDColumn;
                mTaxPaymentMethodIDColumn = GetColumn("TaxPaymentMethodID", true);
                return mTaxPaymentMethodIDColumn;
            }
        }
        public DataColumn TaxRateIDColumn {
            get {
                if (mTaxRateIDColumn != null) return mTaxRateIDColumn;
                mTaxRateIDColumn = GetColumn("TaxRateID", true);
                return mTaxRateIDColumn;
            }
        }
        public DataColumn TaxOverrideIDColumn {
            get {
                if (mTaxOverrideIDColumn != null) return mTaxOverrideIDColumn;
                mTaxOverrideIDColumn = GetColumn("TaxOverrideID", true);
                return mTaxOverrideIDColumn;
            }
        }
        public DataColumn TaxRevenueColumn {
            get {
                if (mTaxRevenueColumn != null) return mTaxRevenueColumn;
                mTaxRevenueColumn = GetColumn("TaxRevenue", true);
                return mTaxRevenueColumn;
            }
        }
        public DataColumn PreviousTaxRevenueColumn {
            get {
                if (mPreviousTaxRevenueColumn != null) return mPreviousTaxRevenueColumn;
                mPreviousTaxRevenueColumn = GetColumn("PreviousTaxRevenue", true);
                return mPreviousTaxRevenueColumn;
            }
        }
        /// <summary>
        /// This is the column that CreateTableMappingInfo names as the concurrency column and that
        /// UpdateTableMappingInfo gives a special update expression.
        /// </summary>
        public DataColumn RowVersionColumn {
            get {
                if (mRowVersionColumn != null) return mRowVersionColumn;
                mRowVersionColumn = GetColumn("RowVersion", true);
                return mRowVersionColumn;
            }
        }
        #endregion // All Columns Properties

        #region TableMappingInfo Methods
        /// <summary>
        /// Describes how this table maps to its source: the owner and table name select
        /// Declaration's TaxlineResponse, RowVersion is the concurrency column, and a source column
        /// list of * selects every source column. The column mapping built below then pairs each
        /// source column with the table column of the same name.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() { 
            RdbTableMappingInfo mapInfo = new RdbTableMappingInfo(this) {
                SourceOwnerName = @"Declaration",
                SourceTableName = @"TaxlineResponse",
                ConcurrencyColumnName = @"RowVersion",
                SourceColumnNames = "*",
            };
            DataColumnMappingCollection map = mapInfo.TableMapping.ColumnMappings;
            // Clearing first means the collection holds exactly the eight pairs added below,
            // whatever the newly built mapping info already contained.
            map.Clear();
            // Add takes the source column name first and the DataTable column name second. The
            // names match one to one, so a renamed database column only needs its first argument
            // changed here.
            map.Add(@"TaxLineResponseID", @"TaxLineResponseID");
            map.Add(@"TaxTypeID", @"TaxTypeID");
            map.Add(@"TaxPaymentMethodID", @"TaxPaymentMethodID");
            map.Add(@"TaxRateID", @"TaxRateID");
            map.Add(@"TaxOverrideID", @"TaxOverrideID");
            map.Add(@"TaxRevenue", @"TaxRevenue");
            map.Add(@"PreviousTaxRevenue", @"PreviousTaxRevenue");
            map.Add(@"RowVersion", @"RowVersion");
            return mapInfo;
        }

        protected override void UpdateTableMappingInfo() { 
            base.UpdateTableMappingInfo();
            // This runs after the base call, so this entry replaces any value the base method
            // stored for RowVersion. It stores the expression text RowVersion+1 instead of a plain
            // column name, which ties each update to the column's current stored value; for
            // example, a stored 4 would become 5.
            TableMappingInfo.ColumnUpdateMap[@"RowVersion"] = @"RowVersion+1";
        }
        #endregion //TableMappingInfo Methods

        #region Captions
        /// <summary>
        /// The base setup runs first, and the captions set here are then applied on top of it. Each
        /// column property fetches and caches its column on first use, so this method also fills
        /// all eight cached fields.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            TaxLineResponseIDColumn.Caption = "TaxLineResponseID";
            TaxTypeIDColumn.Caption = "TaxTypeID";
            TaxPaymentMethodIDColumn.Caption = "TaxPaymentMethodID";
            TaxRateIDColumn.Caption = "TaxRateID";
            TaxOverrideIDColumn.Caption = "TaxOverrideID";
            TaxRevenueColumn.Caption = "TaxRevenue";
            PreviousTaxRevenueColumn.Caption = "PreviousTaxRevenue";
            RowVersionColumn.Caption = "RowVersion";
        }
        #endregion // Captions
    }

    /// <summary>
    /// Represents a strongly typed in-memory cache of data.
    /// </summary>
    [Serializable]
    public abstract class TaxlineResponseDataRow : CYRETIXBusinessObject, IRdbEntity {

        #region Constructors
        /// <summary>
        /// Rows are created only through a DataRowBuilder, which the owning table supplies in
        /// NewRowFromBuilder.
        /// </summary>
        protected TaxlineResponseDataRow(DataRowBuilder pRowBuilder) 
            : base(pRowBuilder) {}
        #endregion //Constructors

        #region Table Methods
        /// <summary>
        /// Casts the row's table to the typed table; if the row belongs to a table of another type,
        /// the cast throws InvalidCastException. Every column accessor property below reads its
        /// column through this property.
        /// </summary>
        [ BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced) ]
        public TaxlineResponseDataTable TypedTable { get { return (TaxlineResponseDataTable)Table; }}

        /// <summary>
        /// Static, so callers can learn the table type without holding a row.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() { 
            return typeof(TaxlineResponseDataTable);
        }
        #endregion // Table Methods

        #region SQL-related Properties/Methods
        /// <summary>
        /// The default adds no filter text; derived row classes can override this to add query
        /// conditions.
        /// </summary>
        [ BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced) ]
        public virtual string SqlWhereClause { get { return "";} }

        /// <summary>
        /// The default does not ask for DISTINCT; derived classes can override it to return true.
        /// </summary>
        [ BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced) ]
        public virtual bool ForceSqlDistinct { get { return false; }}
        #endregion // SQL-related Properties/Methods

        #region Relations
        /// <summary>
        /// Parent relation wrapper (ConstraintName = TaxOverrideCode_TaxlineResponse)
        /// </summary>
        [RelationProperty(@"TaxOverrideCode_TaxlineResponse", QueryDirection.ParentQuery)]
        public virtual TaxOverrideCode TaxOverrideCode {
            // The delegate lets the interceptor run the normal lookup itself if it needs to. When
            // GetInterceptor returns true, its out value is returned as is. When it returns false,
            // the lookup runs here directly, so the parent is never fetched twice in one call.
            get {
                TaxOverrideCode value;
                if (GetInterceptor("TaxOverrideCode", delegate() { return GetTaxOverrideCodeImpl(); }, out value))
                    return value;
                else
                    return GetTaxOverrideCodeImpl();
            }
            // When SetInterceptor returns true, this setter does nothing more and leaves it to the
            // interceptor to decide whether the callback runs. When it returns false, the value is
            // applied directly.
            set {
                if (!SetInterceptor("TaxOverrideCode", value, delegate(TaxOverrideCode v) { SetTaxOverrideCodeImpl(v); }))
                    SetTaxOverrideCodeImpl(value);
            }
        }

        private TaxOverrideCode GetTaxOverrideCodeImpl()
        {
            // Follows the named parent relation using the persistence manager's default query
            // strategy; the foreign key column of this row selects the parent.
            return GetParent<TaxOverrideCode>(EntityRelations.TaxOverrideCode_TaxlineResponse, PersistenceManager.DefaultQueryStrategy);
        }
        
        /// <summary>
        /// Assigning null clears the foreign key column. Otherwise SetColumnValue receives the
        /// foreign key column, the parent entity and the parent's key column, so the key written
        /// comes from that parent.
        /// </summary>
        private void SetTaxOverrideCodeImpl(TaxOverrideCode value) {
            if (value == null) {
                SetNull(TaxOverrideIDColumn);
            } else {
                SetColumnValue(TaxOverrideIDColumn, value, value.TaxOverrideCodeIDColumn);
            }
            // Raised after either branch, and under the relation's name rather than the foreign
            // key column's name, so listeners bound to TaxOverrideCode are told the parent
            // changed.
            OnPropertyChanged(new PropertyChangedEventArgs("TaxOverrideCode") );
        }
        /// <summary>
        /// Parent relation wrapper (ConstraintName = TaxRate_TaxlineResponse)
        /// </summary>
        [RelationProperty(@"TaxRate_TaxlineResponse", QueryDirection.ParentQuery)]
        public virtual TaxRate TaxRate {
            // Uses the same interceptor-then-fallback pattern as the TaxOverrideCode getter.
            get {
                TaxRate value;
                if (GetInterceptor("TaxRate", delegate() { return GetTaxRateImpl(); }, out value))
                    return value;
                else
                    return GetTaxRateImpl();
            }
            set {
                if (!SetInterceptor("TaxRate", value, delegate(TaxRate v) { SetTaxRateImpl(v); }))
                    SetTaxRateImpl(value);
            }
        }

        private TaxRate GetTaxRateImpl()
        {
            // Follows the TaxRate parent relation with the default query strategy.
            return GetParent<TaxRate>(EntityRelations.TaxRate_TaxlineResponse, PersistenceManager.DefaultQueryStrategy);
        }
        
        /// <summary>
        /// A null value clears TaxRateID; otherwise the key is taken from the given TaxRate's
        /// TaxRateIDColumn, and the TaxRate property change is raised in both cases.
        /// </summary>
        private void SetTaxRateImpl(TaxRate value) {
            if (value == null) {
                SetNull(TaxRateIDColumn);
            } else {
                SetColumnValue(TaxRateIDColumn, value, value.TaxRateIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("TaxRate") );
        }
        /// <summary>
        /// Parent relation wrapper (ConstraintName = TaxType_TaxlineResponse)
        /// </summary>
        [RelationProperty(@"TaxType_TaxlineResponse", QueryDirection.ParentQuery)]
        public virtual TaxType TaxType {
            get {
                TaxType value;
                if (GetInterceptor("TaxType", delegate() { return GetTaxTypeImpl(); }, out value))
                    return value;
                else
                    return GetTaxTypeImpl();
            }
            set {
                if (!SetInterceptor("TaxType", value, delegate(TaxType v) { SetTaxTypeImpl(v); }))
                    SetTaxTypeImpl(value);
            }
        }

        private TaxType GetTaxTypeImpl()
        {
            // Follows the TaxType parent relation with the default query strategy.
            return GetParent<TaxType>(EntityRelations.TaxType_TaxlineResponse, PersistenceManager.DefaultQueryStrategy);
        }
        
        /// <summary>
        /// A null value clears TaxTypeID; otherwise the key comes from the given TaxType's key
        /// column, and a TaxType property change follows in both cases.
        /// </summary>
        private void SetTaxTypeImpl(TaxType value) {
            if (value == null) {
                SetNull(TaxTypeIDColumn);
            } else {
                SetColumnValue(TaxTypeIDColumn, value, value.TaxTypeIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("TaxType") );
        }
        /// <summary>
        /// Parent relation wrapper (ConstraintName = TaxPaymentMethod_TaxlineResponse)
        /// </summary>
        [RelationProperty(@"TaxPaymentMethod_TaxlineResponse", QueryDirection.ParentQuery)]
        public virtual TaxPaymentMethod TaxPaymentMethod {
            get {
                TaxPaymentMethod value;
                if (GetInterceptor("TaxPaymentMethod", delegate() { return GetTaxPaymentMethodImpl(); }, out value))
                    return value;
                else
                    return GetTaxPaymentMethodImpl();
            }
            set {
                if (!SetInterceptor("TaxPaymentMethod", value, delegate(TaxPaymentMethod v) { SetTaxPaymentMethodImpl(v); }))
                    SetTaxPaymentMethodImpl(value);
            }
        }

        private TaxPaymentMethod GetTaxPaymentMethodImpl()
        {
            // Follows the TaxPaymentMethod parent relation with the default query strategy.
            return GetParent<TaxPaymentMethod>(EntityRelations.TaxPaymentMethod_TaxlineResponse, PersistenceManager.DefaultQueryStrategy);
        }
        
        /// <summary>
        /// A null value clears TaxPaymentMethodID; otherwise the key comes from the parent's key
        /// column, and a TaxPaymentMethod property change follows in both cases.
        /// </summary>
        private void SetTaxPaymentMethodImpl(TaxPaymentMethod value) {
            if (value == null) {
                SetNull(TaxPaymentMethodIDColumn);
            } else {
                SetColumnValue(TaxPaymentMethodIDColumn, value, value.TaxPaymentMethodIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("TaxPaymentMethod") );
        }

        /// <summary>
        /// Child relation wrapper (ConstraintName = TaxlineResponse_SadAcceptanceResponseTaxlineResponse)
        /// </summary>
        [RelationProperty(@"TaxlineResponse_SadAcceptanceResponseTaxlineResponse", QueryDirection.ChildQuery)]
        public virtual SadAcceptanceResponseTaxlineResponse SadAcceptanceResponseTaxlineResponse { 
            // A read-only child relation that returns one related entity rather than a collection;
            // there is no setter, so the link can only be changed from the child's side.
            get {
                SadAcceptanceResponseTaxlineResponse value;
                if (GetInterceptor("SadAcceptanceResponseTaxlineResponse", delegate() { return GetSadAcceptanceResponseTaxlineResponseImpl(); }, out value))
                    return value;
                else
                    return GetSadAcceptanceResponseTaxlineResponseImpl();
            }
        }

        private SadAcceptanceResponseTaxlineResponse GetSadAcceptanceResponseTaxlineResponseImpl()
        {
            // Uses GetChild, not GetParent, so the lookup goes from this row's key to rows that
            // reference it through the named relation.
            return GetChild<SadAcceptanceResponseTaxlineResponse>(EntityRelations.TaxlineResponse_SadAcceptanceResponseTaxlineResponse, PersistenceManager.DefaultQueryStrategy);
        }

        /// <summary>
        /// Child relation wrapper (ConstraintName = TaxlineResponse_DeclarationItemResponseTaxlineResponse)
        /// </summary>
        [RelationProperty(@"TaxlineResponse_DeclarationItemResponseTaxlineResponse", QueryDirection.ChildQuery)]
        public virtual DeclarationItemResponseTaxlineResponse DeclarationItemResponseTaxlineResponse { 
            get {
                DeclarationItemResponseTaxlineResponse value;
                if (GetInterceptor("DeclarationItemResponseTaxlineResponse", delegate() { return GetDeclarationItemResponseTaxlineResponseImpl(); }, out value))
                    return value;
                else
                    return GetDeclarationItemResponseTaxlineResponseImpl();
            }
        }

        private DeclarationItemResponseTaxlineResponse GetDeclarationItemResponseTaxlineResponseImpl()
        {
            // Uses the same single-child lookup as the relation above, through the
            // DeclarationItemResponseTaxlineResponse relation.
            return GetChild<DeclarationItemResponseTaxlineResponse>(EntityRelations.TaxlineResponse_DeclarationItemResponseTaxlineResponse, PersistenceManager.DefaultQueryStrategy);
        }

        #endregion // Relations

        #region Columns
        /// <summary>
        /// Strongly-typed DataColumn accessor
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn TaxLineResponseIDColumn {
            // Passes through to the table's cached column, so every row of one table shares the
            // same DataColumn object.
            get { return TypedTable.TaxLineResponseIDColumn; }
        }
        /// <summary>
        /// Primary key
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid TaxLineResponseID { 
            // This key property has only a getter, so callers cannot assign the primary key
            // through it.
            get {
                System.Guid value;
                if (GetInterceptor("TaxLineResponseID", delegate() { return GetTaxLineResponseIDImpl(); }, out value))
                    return value;
                else
                    return GetTaxLineResponseIDImpl();
            }
            }

        private System.Guid GetTaxLineResponseIDImpl() {
            // Passes false, matching the non-nullable Guid result; the nullable properties below
            // pass true and cast to a nullable type instead.
            return (System.Guid)GetColumnValue(TaxLineResponseIDColumn, typeof(System.Guid), false);
        }
        
        /// <summary>
        /// Strongly-typed DataColumn accessor
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn TaxTypeIDColumn {
            get { return TypedTable.TaxTypeIDColumn; }
        }
        /// <summary>
        /// Foreign key
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? TaxTypeID { 
            // Uses the same interceptor-then-fallback pattern as the relation getters.
            get {
                System.Guid? value;
                if (GetInterceptor("TaxTypeID", delegate() { return GetTaxTypeIDImpl(); }, out value))
                    return value;
                else
                    return GetTaxTypeIDImpl();
            }
            // Writes the raw foreign key. Unlike the TaxType relation setter, this path raises no
            // PropertyChanged event in the code shown here, so it behaves differently from the
            // relation setter.
            set {
                if (!SetInterceptor("TaxTypeID", value, delegate(System.Guid? v) { SetTaxTypeIDImpl(v); }))
                    SetTaxTypeIDImpl(value);
            }
        }

        private System.Guid? GetTaxTypeIDImpl() {
            // Passing true together with the Guid? cast lets a missing value come back as null
            // instead of failing.
            return (System.Guid?)GetColumnValue(TaxTypeIDColumn, typeof(System.Guid), true);
        }
        private void SetTaxTypeIDImpl(System.Guid? value) {
            // A null argument is passed straight to SetColumnValue; the relation setter instead
            // uses SetNull to clear the column.
            SetColumnValue(TaxTypeIDColumn, value);
        }
        
        /// <summary>
        /// Strongly-typed DataColumn accessor
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn TaxPaymentMethodIDColumn {
            get { return TypedTable.TaxPaymentMethodIDColumn; }
        }
        /// <summary>
        /// Foreign key
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? TaxPaymentMethodID { 
            // Same pattern as TaxTypeID; setting this key directly does not go through the
            // TaxPaymentMethod relation setter.
            get {
                System.Guid? value;
                if (GetInterceptor("TaxPaymentMethodID", delegate() { return GetTaxPaymentMethodIDImpl(); }, out value))
                    return value;
                else
                    return GetTaxPaymentMethodIDImpl();
            }
            set {
                if (!SetInterceptor("TaxPaymentMethodID", value, delegate(System.Guid? v) { SetTaxPaymentMethodIDImpl(v); }))
                    SetTaxPaymentMethodIDImpl(value);
            }
        }

        private System.Guid? GetTaxPaymentMethodIDImpl() {
            return (System.Guid?)GetColumnValue(TaxPaymentMethodIDColumn, typeof(System.Guid), true);
        }
        private void SetTaxPaymentMethodIDImpl(System.Guid? value) {
            SetColumnValue(TaxPaymentMethodIDColumn, value);
        }
        
        /// <summary>
        /// Strongly-typed DataColumn accessor
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn TaxRateIDColumn {
            get { return TypedTable.TaxRateIDColumn; }
        }
        /// <summary>
        /// Foreign key
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? TaxRateID { 
            // Same pattern as TaxTypeID, for the TaxRate foreign key.
            get {
                System.Guid? value;
                if (GetInterceptor("TaxRateID", delegate() { return GetTaxRateIDImpl(); }, out value))
                    return value;
                else
                    return GetTaxRateIDImpl();
            }
            set {
                if (!SetInterceptor("TaxRateID", value, delegate(System.Guid? v) { SetTaxRateIDImpl(v); }))
                    SetTaxRateIDImpl(value);
            }
        }

        private System.Guid? GetTaxRateIDImpl() {
            return (System.Guid?)GetColumnValue(TaxRateIDColumn, typeof(System.Guid), true);
        }
        private void SetTaxRateIDImpl(System.Guid? value) {
            SetColumnValue(TaxRateIDColumn, value);
        }
        
        /// <summary>
        /// Strongly-typed DataColumn accessor
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn TaxOverrideIDColumn {
            get { return TypedTable.TaxOverrideIDColumn; }
        }
        /// <summary>
        /// Foreign key
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid? TaxOverrideID { 
            // Same pattern as TaxTypeID, for the key that the TaxOverrideCode relation fills from
            // the parent's TaxOverrideCodeIDColumn.
            get {
                System.Guid? value;
                if (GetInterceptor("TaxOverrideID", delegate() { return GetTaxOverrideIDImpl(); }, out value))
                    return value;
                else
                    return GetTaxOverrideIDImpl();
            }
            set {
                if (!SetInterceptor("TaxOverrideID", value, delegate(System.Guid? v) { SetTaxOverrideIDImpl(v); }))
                    SetTaxOverrideIDImpl(value);
            }
        }

        private System.Guid? GetTaxOverrideIDImpl() {
            return (System.Guid?)GetColumnValue(TaxOverrideIDColumn, typeof(System.Guid), true);
        }
        private void SetTaxOverrideIDImpl(System.Guid? value) {
            SetColumnValue(TaxOverrideIDColumn, value);
        }
        
        /// <summary>
        /// Strongly-typed DataColumn accessor
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn TaxRevenueColumn {
            get { return TypedTable.TaxRevenueColumn; }
        }
        /// <summary>
        /// Tax Revenue
        /// </summary>
        [DBDataType(typeof(decimal))]
        public virtual decimal? TaxRevenue { 
            // A nullable decimal amount read and written through the same interceptor pattern;
            // null means the column holds no value.
            get {
                decimal? value;
                if (GetInterceptor("TaxRevenue", delegate() { return GetTaxRevenueImpl(); }, out value))
                    return value;
                else
                    return GetTaxRevenueImpl();
            }
            set {
                if (!SetInterceptor("TaxRevenue", value, delegate(decimal? v) { SetTaxRevenueImpl(v); }))
                    SetTaxRevenueImpl(value);
            }
        }

        private decimal? GetTaxRevenueImpl() {
            // Reads the column as decimal with nulls allowed, so an empty column comes back as
            // null rather than zero.
            return (decimal?)GetColumnValue(TaxRevenueColumn, typeof(decimal), true);
        }
        private void SetTaxRevenueImpl(decimal? value) {
            SetColumnValue(TaxRevenueColumn, value);
        }
        
        /// <summary>
        /// Strongly-typed DataColumn accessor
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn PreviousTaxRevenueColumn {
            get { return TypedTable.PreviousTaxRevenueColumn; }
        }
        /// <summary>
        /// Previous Tax Revenue
        /// </summary>
        [DBDataType(typeof(decimal))]
        public virtual decimal? PreviousTaxRevenue { 
            // Same nullable decimal handling as TaxRevenue, for the separate PreviousTaxRevenue
            // column.
            get {
                decimal? value;
                if (GetInterceptor("PreviousTaxRevenue", delegate() { return GetPreviousTaxRevenueImpl(); }, out value))
                    return value;
                else
                    return GetPreviousTaxRevenueImpl();
            }
            set {
                if (!SetInterceptor("PreviousTaxRevenue", value, delegate(decimal? v) { SetPreviousTaxRevenueImpl(v); }))
                    SetPreviousTaxRevenueImpl(value);
            }
        }

        private decimal? GetPreviousTaxRevenueImpl() {
            return (decimal?)GetColumnValue(PreviousTaxRevenueColumn, typeof(decimal), true);
        }
        private void SetPreviousTaxRevenueImpl(decimal? value) {
            SetColumnValue(PreviousTaxRevenueColumn, value);
        }
        
        /// <summary>
        /// Strongly-typed DataColumn accessor
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
        public virtual DataColumn RowVersionColumn {
            get { return TypedTable.RowVersionColumn; }
        }
        /// <summary>
        /// Current count of updates to this row
        /// </summary>
        [DBDataType(typeof(int))]
        public virtual int RowVersion { 
            // A non-nullable int. The table's mapping uses this value for concurrency checks and,
            // on update, gives it the RowVersion+1 expression.
            get {
                int value;
                if (GetInterceptor("RowVersion", delegate() { return GetRowVersionImpl(); }, out value))
                    return value;
                else
                    return GetRowVersionImpl();
            }
            // Assigning this by hand changes the value that the concurrency check compares
            // against.
            set {
                if (!SetInterceptor("RowVersion", value, delegate(int v) { SetRowVersionImpl(v); }))
                    SetRowVersionImpl(value);
            }
        }

        private int GetRowVersionImpl() {
            // Passes false and unboxes to int, like the primary key, because this column is
            // treated as always present.
            return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
        }
        private void SetRowVersionImpl(int value) {
            SetColumnValue(RowVersionColumn, value);
        }
        
        #endregion // Columns

        #region Static Schema
        /// <summary>
        /// Static column descriptors keyed to TaxlineResponse. The first flag is true exactly for
        /// the six columns whose properties are nullable. The second flag is true only for
        /// TaxLineResponseID, the primary key. The third flag is false for all eight, and every
        /// column is ReadWrite.
        /// </summary>
        public static readonly EntityColumn TaxLineResponseIDEntityColumn = new EntityColumn(typeof(TaxlineResponse), "TaxLineResponseID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn TaxTypeIDEntityColumn = new EntityColumn(typeof(TaxlineResponse), "TaxTypeID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn TaxPaymentMethodIDEntityColumn = new EntityColumn(typeof(TaxlineResponse), "TaxPaymentMethodID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn TaxRateIDEntityColumn = new EntityColumn(typeof(TaxlineResponse), "TaxRateID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn TaxOverrideIDEntityColumn = new EntityColumn(typeof(TaxlineResponse), "TaxOverrideID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn TaxRevenueEntityColumn = new EntityColumn(typeof(TaxlineResponse), "TaxRevenue", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn PreviousTaxRevenueEntityColumn = new EntityColumn(typeof(TaxlineResponse), "PreviousTaxRevenue", typeof(decimal), true, false, false, DataSourceAccessType.ReadWrite);
        /// <summary>
        /// RowVersion's descriptor is marked not nullable, matching the int property and the false
        /// flag used when reading the column.
        /// </summary>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(TaxlineResponse), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
        #endregion // Static Schema
    }
}
