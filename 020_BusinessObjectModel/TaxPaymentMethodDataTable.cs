/*
 * Defines a typed table and an abstract row base for tax payment method records, bound to the
 * Declaration.TaxPaymentMethod source table under the "default" data source key. The table looks
 * up its five columns by name on first access, caches them, builds the source mapping and sets
 * captions. Each row property reads its column through the table's cached columns rather than
 * looking names up again. Every value read first offers an interceptor the chance to answer, and
 * only falls back to the private Impl method when the interceptor does not. Relation properties
 * fetch a parent Taxline or child lists through the persistence manager.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.Data;
    using System.Data.Common;
    using System.ComponentModel;
    using FensaFen.Util;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using System.Data.SqlTypes;
    using System.Runtime.Serialization;
    using CYRETIX.Sequoia.BusinessObjectModel; // added 'using CYRETIX.Sequoia.BusinessObjectModel;' to enable easy reference to referenced BOM enitities; //
    
    /// <summary>
    ///  
    ///            /// Sequoia Code: A unique Tax Payment Method Code (one character) for use
    /// from recomended code list
    /// eg UN/ECE 5153 Recommendation
    ///        /// StringMaximumLength: 1; MCL o: Other Duty and Tax, i: Intermediate Government Departments, z: Recipient is tax agent or tax services provider, m: Mobile Phone, 5: Cheque, 6: Cash, 1: Credit Card, 7: Unknown | , 9: Unknown | , 8: Unknown | , V: MasterCard, T: American Express, 3: Carte Blanche, 2: Unknown | , X: Diners Club, i: Not specified, u: Unknown |
    ///        /// Sequoia Code: A full description of the Tax Payment Method.
    /// eg Debit, Credit, cash , cheque , Eftpos, Togglepay or other on-line payment method
    ///        /// StringMaximumLength: 125; Min Occurs: 0; MCL |
    ///        /// Sequoia Code: Export an Excluded Payment Method.
    ///        /// MCL false
    ///        /// Sequoia Code: Import an Excluded Payment Method.
    ///        /// MCL false
    ///    /// </summary>
    [Serializable()]
    [BindingBrowsable(false)]
    public class TaxPaymentMethodDataTable : CYRETIXBusinessObjectDataTable, IRdbTable

    {
        
        #region Member Variables
        
        /// <summary>
        /// Column caches start null and are filled on first read of the matching property; they are
        /// then reused for the life of this table instance.
        /// </summary>
        private DataColumn mTaxPaymentMethodIDColumn;
        private DataColumn mCodeColumn;
        private DataColumn mDescriptionColumn;
        private DataColumn mIsExportColumn;
        private DataColumn mIsImportColumn;

        #endregion

        #region Constructors

        public TaxPaymentMethodDataTable()
            : base() {
        }
       
        /// <summary>
        /// Deserialization constructor; it adds no state of its own and relies entirely on the base
        /// class to restore the table from the serialized data.
        /// </summary>
        protected TaxPaymentMethodDataTable(SerializationInfo pInfo, StreamingContext pContext)
           :base(pInfo, pContext)
        {
        }
        #endregion
        #region Factory Methods
        
        /// <summary>
        /// Rows built here are TaxPaymentMethod instances. GetRowType must name the same type, so
        /// change both together.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new TaxPaymentMethod(pRowBuilder);
        }
        
        protected override Type GetRowType() {
            return typeof(TaxPaymentMethod);
        }
        
        #endregion
        #region Properties
        /// <summary>
        /// Every instance reports the fixed key "default", whatever data it holds.
        /// </summary>
        public override string DataSourceKeyName {
            get {
                return "default";
            }
        }
        
        /// <summary>
        /// The first call looks the column up by name and stores it, and later calls return the
        /// stored instance. A row's TaxPaymentMethodIDColumn delegates here, so all rows of one
        /// table share this DataColumn.
        /// </summary>
        public DataColumn TaxPaymentMethodIDColumn {
            get {
                if (mTaxPaymentMethodIDColumn != null) {
                    return mTaxPaymentMethodIDColumn;
                }
                // The name passed here must match a column actually present in the table and the
                // key used in CreateTableMappingInfo.
                mTaxPaymentMethodIDColumn = base.GetColumn("TaxPaymentMethodID", true);
                return mTaxPaymentMethodIDColumn;
            }
        }
        
        public DataColumn CodeColumn {
            get {
                if (mCodeColumn != null) {
                    return mCodeColumn;
                }
                mCodeColumn = base.GetColumn("Code", true);
                return mCodeColumn;
            }
        }
        
        public DataColumn DescriptionColumn {
            get {
                if (mDescriptionColumn != null) {
                    return mDescriptionColumn;
                }
                mDescriptionColumn = base.GetColumn("Description", true);
                return mDescriptionColumn;
            }
        }
        
        public DataColumn IsExportColumn {
            get {
                if (mIsExportColumn != null) {
                    return mIsExportColumn;
                }
                mIsExportColumn = base.GetColumn("IsExport", true);
                return mIsExportColumn;
            }
        }
        
        public DataColumn IsImportColumn {
            get {
                if (mIsImportColumn != null) {
                    return mIsImportColumn;
                }
                mIsImportColumn = base.GetColumn("IsImport", true);
                return mIsImportColumn;
            }
        }
        #endregion
        #region Methods

        /// <summary>
        /// Builds the relational mapping: owner "Declaration", table "TaxPaymentMethod", all source
        /// columns via "*", and no concurrency column name.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo info = new RdbTableMappingInfo(this);
            info.SourceOwnerName = "Declaration";
            info.SourceTableName = "TaxPaymentMethod";
            info.ConcurrencyColumnName = "";
            info.SourceColumnNames = "*";
            DataColumnMappingCollection c = info.TableMapping.ColumnMappings;
            // Clearing first means the collection ends up holding exactly these five pairs,
            // whatever it held before. Each pair maps a source name to an identical table column
            // name.
            c.Clear();
            c.Add("TaxPaymentMethodID", "TaxPaymentMethodID");
            c.Add("Code", "Code");
            c.Add("Description", "Description");
            c.Add("IsExport", "IsExport");
            c.Add("IsImport", "IsImport");
            return info;
        }
        /// <summary>
        /// Adds nothing beyond the base behaviour. Overriding it only gives a place to extend the
        /// mapping update later.
        /// </summary>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        
        /// <summary>
        /// OnTableLoaded Members
        /// </summary>
        public override void InitColumnProperties () {
            // Base initialization runs before the captions are set. Each property access below
            // also triggers the lazy column lookup if it has not happened yet.
            base.InitColumnProperties ();
            // Captions are set to the raw column names, so any display bound to these columns
            // shows names such as "IsExport" unchanged.
            TaxPaymentMethodIDColumn.Caption = "TaxPaymentMethodID";
            CodeColumn.Caption = "Code";
            DescriptionColumn.Caption = "Description";
            IsExportColumn.Caption = "IsExport";
            IsImportColumn.Caption = "IsImport";
        }
        #endregion
    }
    /// <summary>
    ///  Methods that can be overridden in a derived class are: OnRowChanging, OnRowChanged, OnColumnChanging, OnColumnChanged. For other overrides, look for other partial methods. Generation can be configured by setting EmitPartialClass to true, and/or EmitPartialMethods to true. 
    ///            /// Sequoia Code: A unique Tax Payment Method Code (one character) for use
    /// from recomended code list
    /// eg UN/ECE 5153 Recommendation
    ///        /// StringMaximumLength: 1; MCL o: Other Duty and Tax, i: Intermediate Government Departments, z: Recipient is tax agent or tax services provider, m: Mobile Phone, 5: Cheque, 6: Cash, 1: Credit Card, 7: Unknown | , 9: Unknown | , 8: Unknown | , V: MasterCard, T: American Express, 3: Carte Blanche, 2: Unknown | , X: Diners Club, i: Not specified, u: Unknown |
    ///        /// Sequoia Code: A full description of the Tax Payment Method.
    /// eg Debit, Credit, cash , cheque , Eftpos, Togglepay or other on-line payment method
    ///        /// StringMaximumLength: 125; Min Occurs: 0; MCL |
    ///        /// Sequoia Code: Export an Excluded Payment Method.
    ///        /// MCL false
    ///        /// Sequoia Code: Import an Excluded Payment Method.
    ///        /// MCL false
    ///    /// </summary>
    [Serializable()]
    public abstract class TaxPaymentMethodDataRow : CYRETIXBusinessObject, IRdbEntity

    {
        
        #region Constructors

        protected TaxPaymentMethodDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {
        }
        #endregion
        #region Properties
        /// <summary>
        /// Casts the row's base Table to the typed table. If the row sits in a table of another
        /// type, the cast throws InvalidCastException. If the row has no table, the result is null
        /// and the column properties below would fail.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new TaxPaymentMethodDataTable TypedTable {
            get {
                return ((TaxPaymentMethodDataTable)(base.Table));
            }
        }
        
        /// <summary>
        /// Declared with new, so it hides the base static method. Callers reach this version only
        /// through this type.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType() {
            return typeof(TaxPaymentMethodDataTable);
        }
        
        /// <summary>
        /// The row contributes an empty where clause, and ForceSqlDistinct below returns false.
        /// Both are virtual, so derived rows can supply their own values.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause {
            get {
                return "";
            }
        }
        
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Parent relation Taxline_TaxPaymentMethod, queried from the parent side.
        /// </summary>
        [RelationProperty("Taxline_TaxPaymentMethod", QueryDirection.ParentQuery)]
        public virtual CYRETIX.Sequoia.BusinessObjectModel.Taxline Taxline {
            get {
                CYRETIX.Sequoia.BusinessObjectModel.Taxline result;
				// An interceptor registered under "Taxline" may return the parent itself. When it
				// reports that it did not handle the read, GetTaxlineImpl is called directly.
				if (this.GetInterceptor<global::CYRETIX.Sequoia.BusinessObjectModel.Taxline>("Taxline", GetTaxlineImpl, out result)) {
					return result;
				}
                return GetTaxlineImpl();
			}
            set {
                // A setter interceptor can take over the assignment. SetTaxlineImpl runs here only
                // when SetInterceptor returns false.
                if (!this.SetInterceptor("Taxline", value, SetTaxlineImpl)) {
					SetTaxlineImpl(value);
				}
            }
        }
        private CYRETIX.Sequoia.BusinessObjectModel.Taxline GetTaxlineImpl() {
            // Resolves the parent through the relation using the persistence manager's default
            // query strategy, so the strategy decides where the parent is looked for.
            return GetParent<Taxline>(EntityRelations.Taxline_TaxPaymentMethod, base.PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// A null value clears this row's TaxPaymentMethodID column. Otherwise the column takes the
        /// Taxline's PaymentMethodID value. PropertyChanged for "Taxline" is raised in both
        /// branches.
        /// </summary>
        private void SetTaxlineImpl(Taxline value) {
            if ((value == null)) {
                this.SetNull(this.TaxPaymentMethodIDColumn);
            }
            else {
                // The link is stored by column value, not by object reference. Reading Taxline
                // later resolves the parent again through the relation.
                this.SetColumnValue(this.TaxPaymentMethodIDColumn, value, value.PaymentMethodIDColumn);
            }
            this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Taxline"));
        }
        
        /// <summary> ItemAmendmentTaxlineResponses </summary>
        [RelationProperty("TaxPaymentMethod_ItemAmendmentTaxlineResponse", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ItemAmendmentTaxlineResponse> ItemAmendmentTaxlineResponses {
            get {
                ReadOnlyEntityList<ItemAmendmentTaxlineResponse> result;
				// Same interceptor-then-Impl pattern as Taxline, but read-only. No setter exists
				// because the list is derived from the relation.
				if (this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<global::CYRETIX.Sequoia.BusinessObjectModel.ItemAmendmentTaxlineResponse>>("ItemAmendmentTaxlineResponses", GetItemAmendmentTaxlineResponsesImpl, out result)) {
					return result;
				}
                return GetItemAmendmentTaxlineResponsesImpl();
			}
        }
        private ReadOnlyEntityList<ItemAmendmentTaxlineResponse> GetItemAmendmentTaxlineResponsesImpl() {
            // Child rows come from GetManagedChildren for the
            // TaxPaymentMethod_ItemAmendmentTaxlineResponse relation.
            return GetManagedChildren<ItemAmendmentTaxlineResponse>(EntityRelations.TaxPaymentMethod_ItemAmendmentTaxlineResponse);
        }
        
        /// <summary> ItemAmendmentTaxlineResponses </summary>
        [RelationProperty("TaxPaymentMethod_ItemAmendmentTaxlineResponse_1", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ItemAmendmentTaxlineResponse> ItemAmendmentTaxlineResponses_1 {
            // Same child type as ItemAmendmentTaxlineResponses, but drawn from the separate
            // relation TaxPaymentMethod_ItemAmendmentTaxlineResponse_1. The two lists can
            // therefore hold different rows.
            get {
                ReadOnlyEntityList<ItemAmendmentTaxlineResponse> result;
				if (this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<global::CYRETIX.Sequoia.BusinessObjectModel.ItemAmendmentTaxlineResponse>>("ItemAmendmentTaxlineResponses_1", GetItemAmendmentTaxlineResponses_1Impl, out result)) {
					return result;
				}
                return GetItemAmendmentTaxlineResponses_1Impl();
			}
        }
        private ReadOnlyEntityList<ItemAmendmentTaxlineResponse> GetItemAmendmentTaxlineResponses_1Impl() {
            return GetManagedChildren<ItemAmendmentTaxlineResponse>(EntityRelations.TaxPaymentMethod_ItemAmendmentTaxlineResponse_1);
        }
        
        /// <summary> ExcludedMethodOfPayments </summary>
        [RelationProperty("TaxPaymentMethod_ExcludedMethodOfPayment", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ExcludedMethodOfPayment> ExcludedMethodOfPayments {
            // ExcludedMethodOfPayment children, fetched through the
            // TaxPaymentMethod_ExcludedMethodOfPayment relation with the same interceptor
            // fallback.
            get {
                ReadOnlyEntityList<ExcludedMethodOfPayment> result;
				if (this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<global::CYRETIX.Sequoia.BusinessObjectModel.ExcludedMethodOfPayment>>("ExcludedMethodOfPayments", GetExcludedMethodOfPaymentsImpl, out result)) {
					return result;
				}
                return GetExcludedMethodOfPaymentsImpl();
			}
        }
        private ReadOnlyEntityList<ExcludedMethodOfPayment> GetExcludedMethodOfPaymentsImpl() {
            return GetManagedChildren<ExcludedMethodOfPayment>(EntityRelations.TaxPaymentMethod_ExcludedMethodOfPayment);
        }
        
        /// <summary>
        /// Row-level column accessors forward to TypedTable, so they depend on the row belonging to
        /// a TaxPaymentMethodDataTable.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn TaxPaymentMethodIDColumn {
            get {
                return TypedTable.TaxPaymentMethodIDColumn;
            }
        }
        
        /// <summary>
        /// Read-only property: it has a getter and no setter, and the same holds for Code,
        /// Description, IsExport and IsImport.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual System.Guid TaxPaymentMethodID {
            get {
                Guid interceptedValue;
				if (this.GetInterceptor<Guid>("TaxPaymentMethodID", GetTaxPaymentMethodIDImpl, out interceptedValue)) {
					return interceptedValue;
				}
                return GetTaxPaymentMethodIDImpl();
			}
        }
        private Guid GetTaxPaymentMethodIDImpl() {
            // The object from GetColumnValue is unboxed to Guid. A null result would make this
            // cast throw rather than yield Guid.Empty.
            return ((Guid)(GetColumnValue(TaxPaymentMethodIDColumn, typeof(Guid), false)));
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CodeColumn {
            get {
                return TypedTable.CodeColumn;
            }
        }
        
        /// <summary>
        /// Length limit of 1 for Code. A null column result passes the string cast unchanged, so
        /// callers may receive null.
        /// </summary>
        [MaxTextLength(1)]
        [DBDataType(typeof(string))]
        public virtual string Code {
            get {
                string interceptedValue;
				if (this.GetInterceptor<string>("Code", GetCodeImpl, out interceptedValue)) {
					return interceptedValue;
				}
                return GetCodeImpl();
			}
        }
        private string GetCodeImpl() {
            return ((string)(GetColumnValue(CodeColumn, typeof(string), false)));
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DescriptionColumn {
            get {
                return TypedTable.DescriptionColumn;
            }
        }
        
        /// <summary>
        /// Description allows up to 125 characters. As with Code, the string cast lets a null
        /// result through.
        /// </summary>
        [MaxTextLength(125)]
        [DBDataType(typeof(string))]
        public virtual string Description {
            get {
                string interceptedValue;
				if (this.GetInterceptor<string>("Description", GetDescriptionImpl, out interceptedValue)) {
					return interceptedValue;
				}
                return GetDescriptionImpl();
			}
        }
        private string GetDescriptionImpl() {
            return ((string)(GetColumnValue(DescriptionColumn, typeof(string), false)));
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn IsExportColumn {
            get {
                return TypedTable.IsExportColumn;
            }
        }
        
        /// <summary>
        /// IsExport and IsImport are unboxed to bool, so a null result from GetColumnValue would
        /// throw instead of reading as false.
        /// </summary>
        [DBDataType(typeof(bool))]
        public virtual bool IsExport {
            get {
                bool interceptedValue;
				if (this.GetInterceptor<bool>("IsExport", GetIsExportImpl, out interceptedValue)) {
					return interceptedValue;
				}
                return GetIsExportImpl();
			}
        }
        private bool GetIsExportImpl() {
            return ((bool)(GetColumnValue(IsExportColumn, typeof(bool), false)));
        }
        
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn IsImportColumn {
            get {
                return TypedTable.IsImportColumn;
            }
        }
        
        [DBDataType(typeof(bool))]
        public virtual bool IsImport {
            get {
                bool interceptedValue;
				if (this.GetInterceptor<bool>("IsImport", GetIsImportImpl, out interceptedValue)) {
					return interceptedValue;
				}
                return GetIsImportImpl();
			}
        }
        private bool GetIsImportImpl() {
            return ((bool)(GetColumnValue(IsImportColumn, typeof(bool), false)));
        }
        #endregion
        #region Fields
        /// <summary>
        /// Static column descriptors for query building. All five use TaxPaymentMethod as the
        /// entity type and DataSourceAccessType.ReadOnly. Only TaxPaymentMethodID has its second
        /// boolean argument set to true.
        /// </summary>
        public static readonly EntityColumn TaxPaymentMethodIDEntityColumn = new EntityColumn(typeof(TaxPaymentMethod), "TaxPaymentMethodID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadOnly);
        public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(TaxPaymentMethod), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(TaxPaymentMethod), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
        public static readonly EntityColumn IsExportEntityColumn = new EntityColumn(typeof(TaxPaymentMethod), "IsExport", typeof(bool), false, false, false, DataSourceAccessType.ReadOnly);
        public static readonly EntityColumn IsImportEntityColumn = new EntityColumn(typeof(TaxPaymentMethod), "IsImport", typeof(bool), false, false, false, DataSourceAccessType.ReadOnly);
        #endregion
    }
    
}
