/*
 * Defines the row base for ItemAmendment entities, which point to a parent SadAcceptanceResponse.
 * It also defines the ItemAmendmentTaxlineResponse entity and its data table in the Declaration
 * schema. That table holds paired previous and current columns for tax type, tax rate, method of
 * payment, override code, base quantity, revenue amount and tax base amount; the entity turns
 * several of them into display strings that are empty rather than null when a value is missing.
 * Property access runs from the public property through an optional interceptor to an Impl method,
 * which reads or writes a DataColumn fetched from TypedTable. The table caches each column after
 * its first lookup. The Create methods build new taxline responses and can bind them to an
 * ItemResponse.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Abstract typed row for ItemAmendment, holding an ID key, the parent SadAcceptanceResponse
    /// reference, an item number, an added flag and a row version, each reached through the same
    /// interceptor pattern.
    /// </summary>
    [global::System.SerializableAttribute()]
    public abstract class ItemAmendmentDataRow : CYRETIXBusinessObject, global::FensaFen.Persistence.Rdb.IRdbEntity {
        
        protected ItemAmendmentDataRow(global::System.Data.DataRowBuilder pRowBuilder) : 
                base(pRowBuilder) {
        }
        
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public ItemAmendmentDataTable TypedTable {
            get {
                // The cast throws InvalidCastException if the row sits in a table that is not an
                // ItemAmendmentDataTable; every column accessor below depends on it.
                return ((ItemAmendmentDataTable)(base.Table));
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Type GetTableType() {
            return typeof(ItemAmendmentDataTable);
        }
        
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get {
                return "";
            }
        }
        
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Parent relation SadAcceptanceResponse_ItemAmendment: the getter loads the parent through
        /// the relation, and the setter writes the parent's key into SadAcceptanceResponseIDColumn.
        /// </summary>
        [global::FensaFen.Persistence.RelationPropertyAttribute("SadAcceptanceResponse_ItemAmendment", global::FensaFen.Persistence.QueryDirection.ParentQuery)]
        public virtual SadAcceptanceResponse SadAcceptanceResponse {
            get {
                SadAcceptanceResponse ic;
                // When the interceptor returns true, its value is used and the relation is not
                // queried.
                if (this.GetInterceptor<SadAcceptanceResponse>("SadAcceptanceResponse", new global::FensaFen.Persistence.Entity.PropertyGetterCore<SadAcceptanceResponse>(this.GetSadAcceptanceResponseImpl), out ic)) {
                    return ic;
                }
                return this.GetSadAcceptanceResponseImpl();
            }
            set {
                // SetInterceptor returns true when an interceptor took the write; only a false
                // result lets SetSadAcceptanceResponseImpl store the value.
                if (!this.SetInterceptor<SadAcceptanceResponse>("SadAcceptanceResponse", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<SadAcceptanceResponse>(this.SetSadAcceptanceResponseImpl))) {
                    this.SetSadAcceptanceResponseImpl(value);
                }
            }
        }
        
        private SadAcceptanceResponse GetSadAcceptanceResponseImpl() {
            // Uses the persistence manager's DefaultQueryStrategy; no strategy is chosen per call
            // here.
            return this.GetParent<SadAcceptanceResponse>(EntityRelations.SadAcceptanceResponse_ItemAmendment, this.PersistenceManager.DefaultQueryStrategy);
        }
        
        private void SetSadAcceptanceResponseImpl(SadAcceptanceResponse value) {
            // Null clears the foreign key column; any other value copies the parent's
            // SadAcceptanceResponseIDColumn value into this row's column of the same name.
            if ((null
                        == value)) {
                this.SetNull(this.SadAcceptanceResponseIDColumn);
            }
            else {
                this.SetColumnValue(this.SadAcceptanceResponseIDColumn, value, value.SadAcceptanceResponseIDColumn);
            }
            // Raised after either branch, so listeners are told of the change whether the link was
            // set or cleared.
            this.OnPropertyChanged(new global::System.ComponentModel.PropertyChangedEventArgs("SadAcceptanceResponse"));
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn ItemAmendmentIDColumn {
            get {
                return this.TypedTable.ItemAmendmentIDColumn;
            }
        }
        
        /// <summary>
        /// Only a getter is declared, so the key cannot be changed through this property.
        /// </summary>
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Guid))]
        public virtual System.Guid ItemAmendmentID {
            get {
                System.Guid ic;
                // When no interceptor handles the read, the value comes from
                // ItemAmendmentIDColumn.
                if (this.GetInterceptor("ItemAmendmentID", new global::FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(this.GetItemAmendmentIDImpl), out ic)) {
                    return ic;
                }
                return this.GetItemAmendmentIDImpl();
            }
        }
        
        private System.Guid GetItemAmendmentIDImpl() {
            return ((System.Guid)(this.GetColumnValue(this.ItemAmendmentIDColumn, typeof(System.Guid), false)));
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn SadAcceptanceResponseIDColumn {
            get {
                return this.TypedTable.SadAcceptanceResponseIDColumn;
            }
        }
        
        /// <summary>
        /// Writing this ID sets the foreign key column directly; it does not raise the explicit
        /// PropertyChanged event that SetSadAcceptanceResponseImpl raises.
        /// </summary>
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(global::System.Guid))]
        public virtual System.Guid SadAcceptanceResponseID {
            get {
                System.Guid ic;
                if (this.GetInterceptor<System.Guid>("SadAcceptanceResponseID", new global::FensaFen.Persistence.Entity.PropertyGetterCore<System.Guid>(this.GetSadAcceptanceResponseIDImpl), out ic)) {
                    return ic;
                }
                return this.GetSadAcceptanceResponseIDImpl();
            }
            set {
                // A false result from SetInterceptor means no interceptor handled the write, so
                // the column is set here.
                if (!this.SetInterceptor<System.Guid>("SadAcceptanceResponseID", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<System.Guid>(this.SetSadAcceptanceResponseIDImpl))) {
                    this.SetSadAcceptanceResponseIDImpl(value);
                }
            }
        }
        
        private System.Guid GetSadAcceptanceResponseIDImpl() {
            return ((System.Guid)(this.GetColumnValue(this.SadAcceptanceResponseIDColumn, typeof(System.Guid), false)));
        }
        
        private void SetSadAcceptanceResponseIDImpl(System.Guid value) {
            this.SetColumnValue(this.SadAcceptanceResponseIDColumn, value);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn ItemNumberColumn {
            get {
                return this.TypedTable.ItemNumberColumn;
            }
        }
        
        /// <summary>
        /// A short, so item numbers range from -32768 to 32767.
        /// </summary>
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(short))]
        public virtual short ItemNumber {
            get {
                short ic;
                if (this.GetInterceptor<short>("ItemNumber", new global::FensaFen.Persistence.Entity.PropertyGetterCore<short>(this.GetItemNumberImpl), out ic)) {
                    return ic;
                }
                return this.GetItemNumberImpl();
            }
            set {
                if (!this.SetInterceptor<short>("ItemNumber", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<short>(this.SetItemNumberImpl))) {
                    this.SetItemNumberImpl(value);
                }
            }
        }
        
        private short GetItemNumberImpl() {
            // Unboxing with the short cast needs the returned object to be a boxed short; a boxed
            // value of another numeric type would throw InvalidCastException.
            return ((short)(this.GetColumnValue(this.ItemNumberColumn, typeof(short), false)));
        }
        
        private void SetItemNumberImpl(short value) {
            this.SetColumnValue(this.ItemNumberColumn, value);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn IsItemAddedColumn {
            get {
                return this.TypedTable.IsItemAddedColumn;
            }
        }
        
        /// <summary>
        /// Flag read and written through IsItemAddedColumn along the same interceptor path as the
        /// other properties.
        /// </summary>
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(bool))]
        public virtual bool IsItemAdded {
            get {
                bool ic;
                if (this.GetInterceptor<bool>("IsItemAdded", new global::FensaFen.Persistence.Entity.PropertyGetterCore<bool>(this.GetIsItemAddedImpl), out ic)) {
                    return ic;
                }
                return this.GetIsItemAddedImpl();
            }
            set {
                if (!this.SetInterceptor<bool>("IsItemAdded", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<bool>(this.SetIsItemAddedImpl))) {
                    this.SetIsItemAddedImpl(value);
                }
            }
        }
        
        private bool GetIsItemAddedImpl() {
            return ((bool)(this.GetColumnValue(this.IsItemAddedColumn, typeof(bool), false)));
        }
        
        private void SetIsItemAddedImpl(bool value) {
            this.SetColumnValue(this.IsItemAddedColumn, value);
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        [global::FensaFen.Util.BindingBrowsableAttribute(false)]
        public virtual global::System.Data.DataColumn RowVersionColumn {
            get {
                return this.TypedTable.RowVersionColumn;
            }
        }
        
        /// <summary>
        /// Read-write int stored in RowVersionColumn, with getter and setter both going through the
        /// interceptor first.
        /// </summary>
        [global::FensaFen.Util.DBDataTypeAttribute(typeof(int))]
        public virtual int RowVersion {
            get {
                int ic;
                if (this.GetInterceptor<int>("RowVersion", new global::FensaFen.Persistence.Entity.PropertyGetterCore<int>(this.GetRowVersionImpl), out ic)) {
                    return ic;
                }
                return this.GetRowVersionImpl();
            }
            set {
                if (!this.SetInterceptor<int>("RowVersion", value, new global::FensaFen.Persistence.Entity.PropertySetterCore<int>(this.SetRowVersionImpl))) {
                    this.SetRowVersionImpl(value);
                }
            }
        }
        
        private int GetRowVersionImpl() {
            return ((int)(this.GetColumnValue(this.RowVersionColumn, typeof(int), false)));
        }
        
        private void SetRowVersionImpl(int value) {
            this.SetColumnValue(this.RowVersionColumn, value);
        }
        
        /// <summary>
        /// Static descriptors for the five ItemAmendment columns. Only the key descriptor has true
        /// as its fifth argument, and all five are ReadWrite.
        /// </summary>
        public static readonly global::FensaFen.Persistence.EntityColumn ItemAmendmentIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(ItemAmendment), "ItemAmendmentID", typeof(System.Guid), false, true, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        public static readonly global::FensaFen.Persistence.EntityColumn SadAcceptanceResponseIDEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(ItemAmendment), "SadAcceptanceResponseID", typeof(System.Guid), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        public static readonly global::FensaFen.Persistence.EntityColumn ItemNumberEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(ItemAmendment), "ItemNumber", typeof(short), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        public static readonly global::FensaFen.Persistence.EntityColumn IsItemAddedEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(ItemAmendment), "IsItemAdded", typeof(bool), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
        
        public static readonly global::FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new global::FensaFen.Persistence.EntityColumn(typeof(ItemAmendment), "RowVersion", typeof(int), false, false, false, global::FensaFen.Persistence.DataSourceAccessType.ReadWrite);
    }
    
    
    #region Entity Class
    #endregion
    /// <summary>
    /// Sealed ItemAmendmentTaxlineResponse entity; it adds display helpers and factory methods on
    /// top of its data row base.
    /// </summary>
    [global::System.SerializableAttribute()]
    public sealed class ItemAmendmentTaxlineResponse : ItemAmendmentTaxlineResponseDataRow {

        /// <summary>
        /// Passes a null builder on to the public constructor.
        /// </summary>
        private ItemAmendmentTaxlineResponse() : 
                this(null) {
        }

        /// <summary>
        /// Called by ItemAmendmentTaxlineResponseDataTable.NewRowFromBuilder for each row that
        /// table creates.
        /// </summary>
        public ItemAmendmentTaxlineResponse(global::System.Data.DataRowBuilder pRowBuilder) : 
                base(pRowBuilder) {
        }
    
        #region Properties

        /// <summary>
        /// Returns the previous tax type's Code. If IsBusinessObjectNull reports the tax type
        /// missing, or its Code is null or empty, it returns an empty string, so the result is
        /// never null.
        /// </summary>
        public string PreviousTaxTypeCode{
            get{
                if(!BusinessObjectFunctions.IsBusinessObjectNull(this.PreviousTaxType) && !string.IsNullOrEmpty(this.PreviousTaxType.Code))
                {
                    return this.PreviousTaxType.Code;
                }
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Same rule for the previous tax rate: its Code if present, otherwise an empty string.
        /// </summary>
        public string PreviousTaxRateCode{
            get{
                if(!BusinessObjectFunctions.IsBusinessObjectNull(this.PreviousTaxRate) && !string.IsNullOrEmpty(this.PreviousTaxRate.Code))
                {
                    return this.PreviousTaxRate.Code;
                }
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Same rule for the previous method of payment: its Code if present, otherwise an empty
        /// string.
        /// </summary>
        public string PreviousMethodOfPaymentCode{
            get{
                if(!BusinessObjectFunctions.IsBusinessObjectNull(this.PreviousMethodOfPayment) && !string.IsNullOrEmpty(this.PreviousMethodOfPayment.Code))
                {
                    return this.PreviousMethodOfPayment.Code;
                }
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Empty when PreviousTaxBaseAmount has no value. Otherwise the value is rounded to two
        /// decimals with no digit grouping, using the current culture's decimal separator; for
        /// example, 1234.567 gives "1234.57" and 0.5 gives "0.50".
        /// </summary>
        public string FormatedPreviousTaxAmount{
            get{
    			if (!this.PreviousTaxBaseAmount.HasValue)
                {
                    return string.Empty;
                }
                return this.PreviousTaxBaseAmount.Value.ToString("#########0.00");
            }
        }
        
        /// <summary>
        /// Empty when PreviousBaseQuantity has no value; otherwise three decimals, so 12.3456 gives
        /// "12.346" and 5 gives "5.000".
        /// </summary>
        public string FormatedPreviousBaseQuantity{
            get{
    			if (!this.PreviousBaseQuantity.HasValue)
                {
                    return string.Empty;
                }
                return this.PreviousBaseQuantity.Value.ToString("##########0.000");
            }
        }
        
        /// <summary>
        /// Two-decimal form of PreviousRevenueAmount, or empty when it has no value; rounding can
        /// carry into the integer part, so 99.999 gives "100.00".
        /// </summary>
        public string FormatedPreviousRevenueAmount{
            get{
    			if (!this.PreviousRevenueAmount.HasValue)
                {
                    return string.Empty;
                }
                return this.PreviousRevenueAmount.Value.ToString("#########0.00");
            }
        }
        
        /// <summary>
        /// Current-side counterpart of PreviousTaxTypeCode, with the same empty-string fallback.
        /// </summary>
        public string CurrentTaxTypeCode{
            get{
                if(!BusinessObjectFunctions.IsBusinessObjectNull(this.CurrentTaxType) && !string.IsNullOrEmpty(this.CurrentTaxType.Code))
                {
                    return this.CurrentTaxType.Code;
                }
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Current tax rate's Code, or an empty string when the rate is missing or has no Code.
        /// </summary>
        public string CurrentTaxRateCode{
            get{
                if(!BusinessObjectFunctions.IsBusinessObjectNull(this.CurrentTaxRate) && !string.IsNullOrEmpty(this.CurrentTaxRate.Code))
                {
                    return this.CurrentTaxRate.Code;
                }
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Current method of payment's Code, or an empty string when it is missing or has no Code.
        /// </summary>
        public string CurrentMethodOfPaymentCode{
            get{
                if(!BusinessObjectFunctions.IsBusinessObjectNull(this.CurrentMethodOfPayment) && !string.IsNullOrEmpty(this.CurrentMethodOfPayment.Code))
                {
                    return this.CurrentMethodOfPayment.Code;
                }
                return string.Empty;
            }
        }
        
        /// <summary>
        /// Formats CurrentTaxBaseAmount the same way as FormatedPreviousTaxAmount; the leading #
        /// placeholders add no padding, so 7 gives "7.00".
        /// </summary>
        public string FormatedCurrentTaxAmount{
            get{
    			if (!this.CurrentTaxBaseAmount.HasValue)
                {
                    return string.Empty;
                }
                return this.CurrentTaxBaseAmount.Value.ToString("#########0.00");
            }
        }
        
        /// <summary>
        /// Three decimals for CurrentBaseQuantity; the single 0 before the point keeps a leading
        /// zero below one, so 0.1 gives "0.100".
        /// </summary>
        public string FormatedCurrentBaseQuantity{
            get{
    			if (!this.CurrentBaseQuantity.HasValue)
                {
                    return string.Empty;
                }
                return this.CurrentBaseQuantity.Value.ToString("##########0.000");
            }
        }
        
        /// <summary>
        /// Two decimals for CurrentRevenueAmount; a negative value keeps its sign, so -3.456 gives
        /// "-3.46".
        /// </summary>
        public string FormatedCurrentRevenueAmount{
            get{
    			if (!this.CurrentRevenueAmount.HasValue)
                {
                    return string.Empty;
                }
                return this.CurrentRevenueAmount.Value.ToString("#########0.00");
            }
        }

        #endregion
    
        /// <summary>
        /// Builds the row with the item response's PersistenceManager, then links it to that item
        /// response. A null argument throws NullReferenceException when its PersistenceManager is
        /// read.
        /// </summary>
        internal static ItemAmendmentTaxlineResponse Create(ItemResponse relatedItemResponse){
            var returnValue = Create(relatedItemResponse.PersistenceManager);
            returnValue.ItemResponse = relatedItemResponse;
            return returnValue;
        }
        /// <summary>
        /// Delegates creation to CYRETIXBusinessObject.Create with the given manager; the row comes
        /// back with no item response link set.
        /// </summary>
        internal static ItemAmendmentTaxlineResponse Create(global::FensaFen.Persistence.PersistenceManager manager) {
            var returnValue = CYRETIXBusinessObject.Create<ItemAmendmentTaxlineResponse>(manager);

            return returnValue;
        }

        #region Object Instance Members

        #endregion

    }
}
namespace CYRETIX.Sequoia.BusinessObjectModel {
    
    
    /// <summary>
    /// Typed table for ItemAmendmentTaxlineResponse rows: it creates those rows, caches each of its
    /// seventeen column lookups and maps them to the Declaration owner.
    /// </summary>
    [global::System.SerializableAttribute()]
    [global::FensaFen.Util.BindingBrowsableAttribute(false)]
    public class ItemAmendmentTaxlineResponseDataTable : CYRETIXBusinessObjectDataTable, global::FensaFen.Persistence.Rdb.IRdbTable {
        
        /// <summary>
        /// Each column field stays null until its accessor first looks the column up by name, and
        /// is reused after that.
        /// </summary>
        private global::System.Data.DataColumn mItemAmendmentTaxlineResponseIDColumn;
        
        private global::System.Data.DataColumn mItemResponseIDColumn;
        
        private global::System.Data.DataColumn mPreviousTaxTypeIDColumn;
        
        private global::System.Data.DataColumn mCurrentTaxTypeIDColumn;
        
        private global::System.Data.DataColumn mPreviousMethodOfPaymentIDColumn;
        
        private global::System.Data.DataColumn mCurrentMethodOfPaymentIDColumn;
        
        private global::System.Data.DataColumn mPreviousBaseQuantityColumn;
        
        private global::System.Data.DataColumn mCurrentBaseQuantityColumn;
        
        private global::System.Data.DataColumn mPreviousTaxRateIDColumn;
        
        private global::System.Data.DataColumn mCurrentTaxRateIDColumn;
        
        private global::System.Data.DataColumn mPreviousTaxOverrideCodeIDColumn;
        
        private global::System.Data.DataColumn mCurrentTaxOverrideCodeIDColumn;
        
        private global::System.Data.DataColumn mPreviousRevenueAmountColumn;
        
        private global::System.Data.DataColumn mCurrentRevenueAmountColumn;
        
        private global::System.Data.DataColumn mPreviousTaxBaseAmountColumn;
        
        private global::System.Data.DataColumn mCurrentTaxBaseAmountColumn;
        
        private global::System.Data.DataColumn mRowVersionColumn;
        
        public ItemAmendmentTaxlineResponseDataTable() {
        }
        
        protected ItemAmendmentTaxlineResponseDataTable(global::System.Runtime.Serialization.SerializationInfo pInfo, global::System.Runtime.Serialization.StreamingContext pContext) : 
                base(pInfo, pContext) {
        }
        
        /// <summary>
        /// DataTable calls this for each new row, so rows made by this table are
        /// ItemAmendmentTaxlineResponse instances; GetRowType names the same type.
        /// </summary>
        protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder pRowBuilder) {
            return new ItemAmendmentTaxlineResponse(pRowBuilder);
        }
        
        protected override global::System.Type GetRowType() {
            return typeof(ItemAmendmentTaxlineResponse);
        }
        
        /// <summary>
        /// Selects the data source registered under the key "default".
        /// </summary>
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
        
        public global::System.Data.DataColumn ItemAmendmentTaxlineResponseIDColumn {
            get {
                // The first call searches the columns by name and stores the result; later calls
                // return the stored reference. The column accessors that follow work the same way.
                if ((this.mItemAmendmentTaxlineResponseIDColumn != null)) {
                    return this.mItemAmendmentTaxlineResponseIDColumn;
                }
                this.mItemAmendmentTaxlineResponseIDColumn = base.GetColumn("ItemAmendmentTaxlineResponseID", true);
                return this.mItemAmendmentTaxlineResponseIDColumn;
            }
        }
        
        public global::System.Data.DataColumn ItemResponseIDColumn {
            get {
                if ((this.mItemResponseIDColumn != null)) {
                    return this.mItemResponseIDColumn;
                }
                this.mItemResponseIDColumn = base.GetColumn("ItemResponseID", true);
                return this.mItemResponseIDColumn;
            }
        }
        
        public global::System.Data.DataColumn PreviousTaxTypeIDColumn {
            get {
                if ((this.mPreviousTaxTypeIDColumn != null)) {
                    return this.mPreviousTaxTypeIDColumn;
                }
                this.mPreviousTaxTypeIDColumn = base.GetColumn("PreviousTaxTypeID", true);
                return this.mPreviousTaxTypeIDColumn;
            }
        }
        
        public global::System.Data.DataColumn CurrentTaxTypeIDColumn {
            get {
                if ((this.mCurrentTaxTypeIDColumn != null)) {
                    return this.mCurrentTaxTypeIDColumn;
                }
                this.mCurrentTaxTypeIDColumn = base.GetColumn("CurrentTaxTypeID", true);
                return this.mCurrentTaxTypeIDColumn;
            }
        }
        
        public global::System.Data.DataColumn PreviousMethodOfPaymentIDColumn {
            get {
                if ((this.mPreviousMethodOfPaymentIDColumn != null)) {
                    return this.mPreviousMethodOfPaymentIDColumn;
                }
                this.mPreviousMethodOfPaymentIDColumn = base.GetColumn("PreviousMethodOfPaymentID", true);
                return this.mPreviousMethodOfPaymentIDColumn;
            }
        }
        
        public global::System.Data.DataColumn CurrentMethodOfPaymentIDColumn {
            get {
                if ((this.mCurrentMethodOfPaymentIDColumn != null)) {
                    return this.mCurrentMethodOfPaymentIDColumn;
                }
                this.mCurrentMethodOfPaymentIDColumn = base.GetColumn("CurrentMethodOfPaymentID", true);
                return this.mCurrentMethodOfPaymentIDColumn;
            }
        }
        
        public global::System.Data.DataColumn PreviousBaseQuantityColumn {
            get {
                if ((this.mPreviousBaseQuantityColumn != null)) {
                    return this.mPreviousBaseQuantityColumn;
                }
                this.mPreviousBaseQuantityColumn = base.GetColumn("PreviousBaseQuantity", true);
                return this.mPreviousBaseQuantityColumn;
            }
        }
        
        public global::System.Data.DataColumn CurrentBaseQuantityColumn {
            get {
                if ((this.mCurrentBaseQuantityColumn != null)) {
                    return this.mCurrentBaseQuantityColumn;
                }
                this.mCurrentBaseQuantityColumn = base.GetColumn("CurrentBaseQuantity", true);
                return this.mCurrentBaseQuantityColumn;
            }
        }
        
        public global::System.Data.DataColumn PreviousTaxRateIDColumn {
            get {
                if ((this.mPreviousTaxRateIDColumn != null)) {
                    return this.mPreviousTaxRateIDColumn;
                }
                this.mPreviousTaxRateIDColumn = base.GetColumn("PreviousTaxRateID", true);
                return this.mPreviousTaxRateIDColumn;
            }
        }
        
        public global::System.Data.DataColumn CurrentTaxRateIDColumn {
            get {
                if ((this.mCurrentTaxRateIDColumn != null)) {
                    return this.mCurrentTaxRateIDColumn;
                }
                this.mCurrentTaxRateIDColumn = base.GetColumn("CurrentTaxRateID", true);
                return this.mCurrentTaxRateIDColumn;
            }
        }
        
        public global::System.Data.DataColumn PreviousTaxOverrideCodeIDColumn {
            get {
                if ((this.mPreviousTaxOverrideCodeIDColumn != null)) {
                    return this.mPreviousTaxOverrideCodeIDColumn;
                }
                this.mPreviousTaxOverrideCodeIDColumn = base.GetColumn("PreviousTaxOverrideCodeID", true);
                return this.mPreviousTaxOverrideCodeIDColumn;
            }
        }
        
        public global::System.Data.DataColumn CurrentTaxOverrideCodeIDColumn {
            get {
                if ((this.mCurrentTaxOverrideCodeIDColumn != null)) {
                    return this.mCurrentTaxOverrideCodeIDColumn;
                }
                this.mCurrentTaxOverrideCodeIDColumn = base.GetColumn("CurrentTaxOverrideCodeID", true);
                return this.mCurrentTaxOverrideCodeIDColumn;
            }
        }
        
        public global::System.Data.DataColumn PreviousRevenueAmountColumn {
            get {
                if ((this.mPreviousRevenueAmountColumn != null)) {
                    return this.mPreviousRevenueAmountColumn;
                }
                this.mPreviousRevenueAmountColumn = base.GetColumn("PreviousRevenueAmount", true);
                return this.mPreviousRevenueAmountColumn;
            }
        }
        
        public global::System.Data.DataColumn CurrentRevenueAmountColumn {
            get {
                if ((this.mCurrentRevenueAmountColumn != null)) {
                    return this.mCurrentRevenueAmountColumn;
                }
                this.mCurrentRevenueAmountColumn = base.GetColumn("CurrentRevenueAmount", true);
                return this.mCurrentRevenueAmountColumn;
            }
        }
        
        public global::System.Data.DataColumn PreviousTaxBaseAmountColumn {
            get {
                if ((this.mPreviousTaxBaseAmountColumn != null)) {
                    return this.mPreviousTaxBaseAmountColumn;
                }
                this.mPreviousTaxBaseAmountColumn = base.GetColumn("PreviousTaxBaseAmount", true);
                return this.mPreviousTaxBaseAmountColumn;
            }
        }
        
        public global::System.Data.DataColumn CurrentTaxBaseAmountColumn {
            get {
                if ((this.mCurrentTaxBaseAmountColumn != null)) {
                    return this.mCurrentTaxBaseAmountColumn;
                }
                this.mCurrentTaxBaseAmountColumn = base.GetColumn("CurrentTaxBaseAmount", true);
                return this.mCurrentTaxBaseAmountColumn;
            }
        }
        
        public global::System.Data.DataColumn RowVersionColumn {
            get {
                if ((this.mRowVersionColumn != null)) {
                    return this.mRowVersionColumn;
                }
                this.mRowVersionColumn = base.GetColumn("RowVersion", true);
                return this.mRowVersionColumn;
            }
        }
        
        /// <summary>
        /// Maps the table to ItemAmendmentTaxlineResponse under owner Declaration, names RowVersion
        /// as the concurrency column and maps each of the seventeen columns to the source column of
        /// the same name.
        /// </summary>
        protected override global::FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
            global::FensaFen.Persistence.Rdb.RdbTableMappingInfo info = new global::FensaFen.Persistence.Rdb.RdbTableMappingInfo(this);
            info.SourceOwnerName = "Declaration";
            info.SourceTableName = "ItemAmendmentTaxlineResponse";
            info.ConcurrencyColumnName = "RowVersion";
            info.SourceColumnNames = "*";
            global::System.Data.Common.DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
            // Clear removes any mapping already present, so only the listed same-named pairs
            // remain.
            columnMappings.Clear();
            columnMappings.Add("ItemAmendmentTaxlineResponseID", "ItemAmendmentTaxlineResponseID");
            columnMappings.Add("ItemResponseID", "ItemResponseID");
            columnMappings.Add("PreviousTaxTypeID", "PreviousTaxTypeID");
            columnMappings.Add("CurrentTaxTypeID", "CurrentTaxTypeID");
            columnMappings.Add("PreviousMethodOfPaymentID", "PreviousMethodOfPaymentID");
            columnMappings.Add("CurrentMethodOfPaymentID", "CurrentMethodOfPaymentID");
            columnMappings.Add("PreviousBaseQuantity", "PreviousBaseQuantity");
            columnMappings.Add("CurrentBaseQuantity", "CurrentBaseQuantity");
            columnMappings.Add("PreviousTaxRateID", "PreviousTaxRateID");
            columnMappings.Add("CurrentTaxRateID", "CurrentTaxRateID");
            columnMappings.Add("PreviousTaxOverrideCodeID", "PreviousTaxOverrideCodeID");
            columnMappings.Add("CurrentTaxOverrideCodeID", "CurrentTaxOverrideCodeID");
            columnMappings.Add("PreviousRevenueAmount", "PreviousRevenueAmount");
            columnMappings.Add("CurrentRevenueAmount", "CurrentRevenueAmount");
            columnMappings.Add("PreviousTaxBaseAmount", "PreviousTaxBaseAmount");
            columnMappings.Add("CurrentTaxBaseAmount", "CurrentTaxBaseAmount");
            columnMappings.Add("RowVersion", "RowVersion");
            return info;
        }
        
        /// <summary>
        /// The base update runs first and the RowVersion entry is set afterwards, so this entry is
        /// what the map holds when the method returns.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
            // Maps RowVersion to the expression RowVersion+1 for updates, so a stored 7 is written
            // back as 8.
            this.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
        }
        
        /// <summary>
        /// Base setup runs first, then each column gets a caption equal to its name; reading each
        /// accessor also fills its cached column field.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            this.ItemAmendmentTaxlineResponseIDColumn.Caption = "ItemAmendmentTaxlineResponseID";
            this.ItemResponseIDColumn.Caption = "ItemResponseID";
            this.PreviousTaxTypeIDColumn.Caption = "PreviousTaxTypeID";
            this.CurrentTaxTypeIDColumn.Caption = "CurrentTaxTypeID";
            this.PreviousMethodOfPaymentIDColumn.Caption = "PreviousMethodOfPaymentID";
            this.CurrentMethodOfPaymentIDColumn.Caption = "CurrentMethodOfPaymentID";
            this.PreviousBaseQuantityColumn.Caption = "PreviousBaseQuantity";
            this.CurrentBaseQuantityColumn.Caption = "CurrentBaseQuantity";
            this.PreviousTaxRateIDColumn.Caption = "PreviousTaxRateID";
            this.CurrentTaxRateIDColumn.Caption = "CurrentTaxRateID";
            this.PreviousTaxOverrideCodeIDColumn.Caption = "PreviousTaxOverrideCodeID";
            this.CurrentTaxOverrideCodeIDColumn.Caption = "CurrentTaxOverrideCodeID";
            this.PreviousRevenueAmountColumn.Caption = "PreviousRevenueAmount";
            this.CurrentRevenueAmountColumn.Caption = "CurrentRevenueAmount";
            this.PreviousTaxBaseAmountColumn.Caption = "PreviousTaxBaseAmount";
            this.CurrentTaxBaseAmountColumn.Caption = "CurrentTaxBaseAmount";
            this.RowVersionColumn.Caption = "RowVersion";
        }
    }
}
