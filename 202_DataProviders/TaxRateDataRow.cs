/*
 * Defines the abstract base row for TaxRate entities, exposing six columns (TaxRateID, Code,
 * Description, IsImport, IsExport, ModifiedOn) and three child relations as typed properties.
 * Every getter first offers the read to GetInterceptor with a delegate to its private Impl method,
 * and reads the column or relation itself only when that call returns false. Setters do the same
 * through SetInterceptor. The Impl methods reach their columns through the column properties,
 * which ask TypedTable, so the row must belong to a TaxRateDataTable before any value can be read
 * or written. The static EntityColumn fields describe the same six columns as metadata tied to the
 * TaxRate type.
 */
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    using System;
    using FensaFen.Persistence;
    using System.ComponentModel;
    using System.Data;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;

    /// <summary>
    /// Abstract, so rows exist only as a concrete subclass; TaxRateDataTable creates them as
    /// TaxRate through its NewRowFromBuilder override.
    /// </summary>
    [Serializable()]
    public abstract class TaxRateDataRow : DeclarationBusinessObjectBase, IRdbEntity {
        
        /// <summary>
        /// Each descriptor gives the TaxRate type, the column name, its CLR type, three flags and
        /// read-write access. TaxRateID is the only one with the second flag set and ModifiedOn the
        /// only one with the first, which matches ModifiedOn being the one nullable property below;
        /// keep these flags in step with the properties if a column changes.
        /// </summary>
        public static readonly EntityColumn TaxRateIDEntityColumn = new EntityColumn(typeof(TaxRate), "TaxRateID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        
        public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(TaxRate), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(TaxRate), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        
        public static readonly EntityColumn IsImportEntityColumn = new EntityColumn(typeof(TaxRate), "IsImport", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
        
        public static readonly EntityColumn IsExportEntityColumn = new EntityColumn(typeof(TaxRate), "IsExport", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
        
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(TaxRate), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        
        /// <summary>
        /// Only a subclass can call this; the table's NewRowFromBuilder passes its builder through
        /// the TaxRate constructor to here.
        /// </summary>
        protected TaxRateDataRow(System.Data.DataRowBuilder pRowBuilder) : 
                base(pRowBuilder) {
        }
        
        /// <summary>
        /// Casts the owning table to TaxRateDataTable; every column property below goes through
        /// this cast, so a row attached to a table of another type throws InvalidCastException on
        /// its first column access.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public TaxRateDataTable TypedTable {
            get {
                return ((TaxRateDataTable)(base.Table));
            }
        }
        
        /// <summary>
        /// Static and marked new, so it hides any inherited static of the same name rather than
        /// overriding it; a static call is bound to the type named at the call site, so calling it
        /// through a base type does not reach this one.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new System.Type GetTableType() {
            return typeof(TaxRateDataTable);
        }
        
        /// <summary>
        /// Virtual hook that returns an empty string here; a subclass can override it to supply its
        /// own clause.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause {
            get {
                return "";
            }
        }
        
        /// <summary>
        /// Virtual hook that stays false unless a subclass overrides it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct {
            get {
                return false;
            }
        }
        
        /// <summary>
        /// Child rows reached by walking the TaxRate_ItemAmendmentTaxlineResponse relation forward
        /// from this row, returned as a read-only list.
        /// </summary>
        [RelationProperty("TaxRate_ItemAmendmentTaxlineResponse", QueryDirection.Forward)]
        public virtual ReadOnlyEntityList<ItemAmendmentTaxlineResponse> ItemAmendmentTaxlineResponses {
            get {
                ReadOnlyEntityList<ItemAmendmentTaxlineResponse> retValue;
                // When GetInterceptor returns true, its out value is returned and the Impl method
                // is not called from here; otherwise the direct lookup runs.
                if ((this.GetInterceptor <ReadOnlyEntityList<ItemAmendmentTaxlineResponse>>("ItemAmendmentTaxlineResponses", new PropertyGetterCore <ReadOnlyEntityList<ItemAmendmentTaxlineResponse>>(this.GetItemAmendmentTaxlineResponsesImpl), out retValue))) {
                    return retValue;
                }
                return this.GetItemAmendmentTaxlineResponsesImpl();
            }
        }
        
        /// <summary>
        /// Asks the base class for managed children of this row over the matching entry in
        /// EntityRelations.
        /// </summary>
        private ReadOnlyEntityList<ItemAmendmentTaxlineResponse> GetItemAmendmentTaxlineResponsesImpl() {
            return this.GetManagedChildren<ItemAmendmentTaxlineResponse>(EntityRelations.TaxRate_ItemAmendmentTaxlineResponse);
        }
        
        /// <summary>
        /// A second, separate relation to the same child type, so ItemAmendmentTaxlineResponse
        /// links to a tax rate in two distinct ways; each way has its own relation entry and list,
        /// and the two must not be swapped.
        /// </summary>
        [RelationProperty("TaxRate_ItemAmendmentTaxlineResponse_1", QueryDirection.Forward)]
        public virtual ReadOnlyEntityList<ItemAmendmentTaxlineResponse> ItemAmendmentTaxlineResponses_1 {
            get {
                ReadOnlyEntityList<ItemAmendmentTaxlineResponse> retValue;
                if ((this.GetInterceptor <ReadOnlyEntityList<ItemAmendmentTaxlineResponse>>("ItemAmendmentTaxlineResponses_1", new PropertyGetterCore <ReadOnlyEntityList<ItemAmendmentTaxlineResponse>>(this.GetItemAmendmentTaxlineResponses_1Impl), out retValue))) {
                    return retValue;
                }
                return this.GetItemAmendmentTaxlineResponses_1Impl();
            }
        }
        
        private ReadOnlyEntityList<ItemAmendmentTaxlineResponse> GetItemAmendmentTaxlineResponses_1Impl() {
            return this.GetManagedChildren<ItemAmendmentTaxlineResponse>(EntityRelations.TaxRate_ItemAmendmentTaxlineResponse_1);
        }
        
        /// <summary>
        /// Same interceptor pattern for children reached over TaxRate_MeasurePreferenceCorrelation.
        /// </summary>
        [RelationProperty("TaxRate_MeasurePreferenceCorrelation", QueryDirection.Forward)]
        public virtual ReadOnlyEntityList<MeasurePreferenceCorrelation> MeasurePreferenceCorrelations {
            get {
                ReadOnlyEntityList<MeasurePreferenceCorrelation> retValue;
                if ((this.GetInterceptor <ReadOnlyEntityList<MeasurePreferenceCorrelation>>("MeasurePreferenceCorrelations", new PropertyGetterCore <ReadOnlyEntityList<MeasurePreferenceCorrelation>>(this.GetMeasurePreferenceCorrelationsImpl), out retValue))) {
                    return retValue;
                }
                return this.GetMeasurePreferenceCorrelationsImpl();
            }
        }
        
        private ReadOnlyEntityList<MeasurePreferenceCorrelation> GetMeasurePreferenceCorrelationsImpl() {
            return this.GetManagedChildren<MeasurePreferenceCorrelation>(EntityRelations.TaxRate_MeasurePreferenceCorrelation);
        }

        /// <summary>
        /// Column properties defer to TypedTable, which looks each column up by name once and
        /// caches it; being virtual, a subclass can point a value property at another column.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn TaxRateIDColumn {
            get {
                return this.TypedTable.TaxRateIDColumn;
            }
        }

        /// <summary>
        /// Read-only, with no setter, so this property offers no way to change the key.
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual System.Guid TaxRateID {
            get {
                System.Guid retValue;
                if ((this.GetInterceptor <System.Guid>("TaxRateID", new PropertyGetterCore <System.Guid>(this.GetTaxRateIDImpl), out retValue))) {
                    return retValue;
                }
                return this.GetTaxRateIDImpl();
            }
        }

        /// <summary>
        /// Passes false as the third argument, unlike ModifiedOn, to match the non-nullable Guid it
        /// returns.
        /// </summary>
        private System.Guid GetTaxRateIDImpl() {
            return ((System.Guid)(this.GetColumnValue(this.TaxRateIDColumn, typeof(System.Guid), false)));
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CodeColumn {
            get {
                return this.TypedTable.CodeColumn;
            }
        }
        
        /// <summary>
        /// MaxTextLength(3) records the column width only; this setter does not check the length
        /// itself.
        /// </summary>
        [MaxTextLength(3)]
        [DBDataType(typeof(string))]
        public virtual string Code {
            get {
                string retValue;
                if ((this.GetInterceptor <string>("Code", new PropertyGetterCore <string>(this.GetCodeImpl), out retValue))) {
                    return retValue;
                }
                return this.GetCodeImpl();
            }
            set {
                // A true result from SetInterceptor means the write was handled, and SetCodeImpl
                // is skipped; otherwise the value goes straight to the column.
                if (this.SetInterceptor("Code", value, new PropertySetterCore<string>(SetCodeImpl))) {
                    return;
                }
                SetCodeImpl(value);
            }
        }

        private string GetCodeImpl() {
            return ((string)(this.GetColumnValue(this.CodeColumn, typeof(string), false)));
        }

        /// <summary>
        /// Hands the value, null included, to SetColumnValue on the Code column.
        /// </summary>
        private void SetCodeImpl(string value) {
            this.SetColumnValue(this.CodeColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DescriptionColumn {
            get {
                return this.TypedTable.DescriptionColumn;
            }
        }
        
        /// <summary>
        /// Same pattern as Code, with a recorded width of 500 characters.
        /// </summary>
        [MaxTextLength(500)]
        [DBDataType(typeof(string))]
        public virtual string Description {
            get {
                string retValue;
                if ((this.GetInterceptor <string>("Description", new PropertyGetterCore <string>(this.GetDescriptionImpl), out retValue))) {
                    return retValue;
                }
                return this.GetDescriptionImpl();
            }
            set {
                if (this.SetInterceptor("Description", value, new PropertySetterCore<string>(SetDescriptionImpl))) {
                    return;
                }
                SetDescriptionImpl(value);
            }
        }

        private string GetDescriptionImpl() {
            return ((string)(this.GetColumnValue(this.DescriptionColumn, typeof(string), false)));
        }

        private void SetDescriptionImpl(string value) {
            this.SetColumnValue(this.DescriptionColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn IsImportColumn {
            get {
                return this.TypedTable.IsImportColumn;
            }
        }
        
        /// <summary>
        /// Uses the same interceptor pattern as the string properties; GetIsImportImpl passes false
        /// as the nullable flag and returns a plain bool.
        /// </summary>
        [DBDataType(typeof(bool))]
        public virtual bool IsImport {
            get {
                bool retValue;
                if ((this.GetInterceptor <bool>("IsImport", new PropertyGetterCore <bool>(this.GetIsImportImpl), out retValue))) {
                    return retValue;
                }
                return this.GetIsImportImpl();
            }
            set {
                if (this.SetInterceptor("IsImport", value, new PropertySetterCore<bool>(SetIsImportImpl))) {
                    return;
                }
                SetIsImportImpl(value);
            }
        }

        private bool GetIsImportImpl() {
            return ((bool)(this.GetColumnValue(this.IsImportColumn, typeof(bool), false)));
        }

        private void SetIsImportImpl(bool value) {
            this.SetColumnValue(this.IsImportColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn IsExportColumn {
            get {
                return this.TypedTable.IsExportColumn;
            }
        }
        
        /// <summary>
        /// Mirrors IsImport on its own column; the two flags are stored separately, so a row can
        /// have both, either or neither set.
        /// </summary>
        [DBDataType(typeof(bool))]
        public virtual bool IsExport {
            get {
                bool retValue;
                if ((this.GetInterceptor <bool>("IsExport", new PropertyGetterCore <bool>(this.GetIsExportImpl), out retValue))) {
                    return retValue;
                }
                return this.GetIsExportImpl();
            }
            set {
                if (this.SetInterceptor("IsExport", value, new PropertySetterCore<bool>(SetIsExportImpl))) {
                    return;
                }
                SetIsExportImpl(value);
            }
        }

        private bool GetIsExportImpl() {
            return ((bool)(this.GetColumnValue(this.IsExportColumn, typeof(bool), false)));
        }

        private void SetIsExportImpl(bool value) {
            this.SetColumnValue(this.IsExportColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ModifiedOnColumn {
            get {
                return this.TypedTable.ModifiedOnColumn;
            }
        }
        
        /// <summary>
        /// The only nullable property: GetModifiedOnImpl passes true as the nullable flag and casts
        /// to DateTime?, so a null from GetColumnValue becomes a null result instead of a default
        /// date.
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.Nullable<System.DateTime> ModifiedOn {
            get {
                System.Nullable<System.DateTime> retValue;
                if ((this.GetInterceptor <System.Nullable<System.DateTime>>("ModifiedOn", new PropertyGetterCore <System.Nullable<System.DateTime>>(this.GetModifiedOnImpl), out retValue))) {
                    return retValue;
                }
                return this.GetModifiedOnImpl();
            }
            set {
                if (this.SetInterceptor("ModifiedOn", value, new PropertySetterCore<System.Nullable<System.DateTime>>(SetModifiedOnImpl))) {
                    return;
                }
                SetModifiedOnImpl(value);
            }
        }

        private System.Nullable<System.DateTime> GetModifiedOnImpl() {
            return ((System.Nullable<System.DateTime>)(this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true)));
        }

        /// <summary>
        /// Passes the nullable value straight to SetColumnValue, so null is handed over unchanged.
        /// </summary>
        private void SetModifiedOnImpl(System.Nullable<System.DateTime> value) {
            this.SetColumnValue(this.ModifiedOnColumn, value);
        }
    }
}
