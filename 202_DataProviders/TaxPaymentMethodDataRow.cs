/*
 * Exposes one row of the TaxPaymentMethod table as typed properties for its six columns and three
 * child relations. Each data and navigation getter first calls GetInterceptor with its own name
 * and private Impl method and falls back to that Impl when the call returns false; setters do the
 * same with SetInterceptor. Column values are read and written through DataColumn objects that
 * TypedTable obtains from TaxPaymentMethodDataTable, which looks each one up by name on first use
 * and keeps it. The identifier is read-only, while Code, Description, the two flags and ModifiedOn
 * can also be set.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    /// <summary>
    /// Base DataRow class for the <see cref="TaxPaymentMethod"/> class.
    /// </summary>
    /// <remarks>
    /// This base class was auto generated and should never be directly modified. 
    /// <para>
    /// The properties in this class are a one-to-one match with the columns of the related TaxPaymentMethod database table and 
    /// provide compile-time support for all of its columns. This class inherits from the DevForce Entity class
    /// which provides all the core mechanisms for entity state tracking and notification.
    /// </para>
    /// </remarks>
    [System.Serializable]
    public abstract class TaxPaymentMethodDataRow : DeclarationBusinessObjectBase, IRdbEntity {

        /// <summary>
        /// Protected, so it runs only from derived types; the builder arrives from a DataTable's
        /// row factory such as TaxPaymentMethodDataTable.NewRowFromBuilder and goes to the base
        /// unchanged.
        /// </summary>
        protected TaxPaymentMethodDataRow(DataRowBuilder pRowBuilder)
            : base(pRowBuilder) {
        }
        #region TypedTable Property
        /// <summary>
        /// The strong-typed <see cref="EntityTable"/> that this row belongs to.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public TaxPaymentMethodDataTable TypedTable {
            // Casts the base Table to TaxPaymentMethodDataTable; a row owned by any other table
            // type makes this throw InvalidCastException, which would break every *Column property
            // below.
            get { return (TaxPaymentMethodDataTable)Table; }
        }
        /// <summary>
        /// Gets the .NET type of the strong-typed <see cref="EntityTable"/> that this row belongs to.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() { return typeof(TaxPaymentMethodDataTable); }
        #endregion
        #region SqlWhereClause Property

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        virtual public string SqlWhereClause {
            // Empty string for this type; virtual, so a derived entity may supply its own value.
            get { return ""; }
        }
        #endregion
        #region ForceSqlDistinct Property

        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        virtual public bool ForceSqlDistinct {
            // False unless a derived entity overrides it.
            get { return false; }
        }
        #endregion

        #region Navigational Properties

        #region ItemAmendmentTaxlineResponses Property

        /// <summary>
        /// One of two distinct relations from this table to ItemAmendmentTaxlineResponse; the
        /// attribute text and the EntityRelations member used in the Impl share the same name.
        /// </summary>
        [RelationProperty("TaxPaymentMethod_ItemAmendmentTaxlineResponse", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ItemAmendmentTaxlineResponse> ItemAmendmentTaxlineResponses {
            get {
                ReadOnlyEntityList<ItemAmendmentTaxlineResponse> returnValue;
                // When GetInterceptor returns true its out value is used as is; otherwise the Impl
                // reads the children through the relation, the same fallback every data and
                // navigation property here uses.
                if (GetInterceptor<ReadOnlyEntityList<ItemAmendmentTaxlineResponse>>("ItemAmendmentTaxlineResponses", GetItemAmendmentTaxlineResponsesImpl, out returnValue))
                    return returnValue;
                return GetItemAmendmentTaxlineResponsesImpl();
            }
        }
        private ReadOnlyEntityList<ItemAmendmentTaxlineResponse> GetItemAmendmentTaxlineResponsesImpl() {
            return GetManagedChildren<ItemAmendmentTaxlineResponse>(EntityRelations.TaxPaymentMethod_ItemAmendmentTaxlineResponse);
        }
        #endregion
        #region ItemAmendmentTaxlineResponses_1 Property

        /// <summary>
        /// The second relation to ItemAmendmentTaxlineResponse, read separately from the first, so
        /// the two lists can differ.
        /// </summary>
        [RelationProperty("TaxPaymentMethod_ItemAmendmentTaxlineResponse_1", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ItemAmendmentTaxlineResponse> ItemAmendmentTaxlineResponses_1 {
            get {
                ReadOnlyEntityList<ItemAmendmentTaxlineResponse> returnValue;
                if (GetInterceptor<ReadOnlyEntityList<ItemAmendmentTaxlineResponse>>("ItemAmendmentTaxlineResponses_1", GetItemAmendmentTaxlineResponses_1Impl, out returnValue))
                    return returnValue;
                return GetItemAmendmentTaxlineResponses_1Impl();
            }
        }
        private ReadOnlyEntityList<ItemAmendmentTaxlineResponse> GetItemAmendmentTaxlineResponses_1Impl() {
            // Differs from GetItemAmendmentTaxlineResponsesImpl only in the EntityRelations
            // member, which decides which set of children is returned.
            return GetManagedChildren<ItemAmendmentTaxlineResponse>(EntityRelations.TaxPaymentMethod_ItemAmendmentTaxlineResponse_1);
        }
        #endregion
        #region ExcludedMethodOfPayments Property

        /// <summary>
        /// A third child relation, and the only one here to ExcludedMethodOfPayment.
        /// </summary>
        [RelationProperty("TaxPaymentMethod_ExcludedMethodOfPayment", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<ExcludedMethodOfPayment> ExcludedMethodOfPayments {
            get {
                ReadOnlyEntityList<ExcludedMethodOfPayment> returnValue;
                if (GetInterceptor<ReadOnlyEntityList<ExcludedMethodOfPayment>>("ExcludedMethodOfPayments", GetExcludedMethodOfPaymentsImpl, out returnValue))
                    return returnValue;
                return GetExcludedMethodOfPaymentsImpl();
            }
        }
        private ReadOnlyEntityList<ExcludedMethodOfPayment> GetExcludedMethodOfPaymentsImpl() {
            // Returns the ExcludedMethodOfPayment children managed under the
            // TaxPaymentMethod_ExcludedMethodOfPayment relation.
            return GetManagedChildren<ExcludedMethodOfPayment>(EntityRelations.TaxPaymentMethod_ExcludedMethodOfPayment);
        }
        #endregion

        #endregion

        #region TaxPaymentMethodID Property
        /// <summary>
        /// Gets the <see cref="EntityColumn"/> corresponding to the <see cref="TaxPaymentMethodID"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn TaxPaymentMethodIDColumn {
            // Comes from TypedTable.TaxPaymentMethodIDColumn, which looks the column up by name
            // once and returns the kept instance on later calls.
            get { return TypedTable.TaxPaymentMethodIDColumn; }
        }
        /// <summary> 
        /// Identifier
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual System.Guid TaxPaymentMethodID {
            // Getter only: no setter is declared, so the identifier is not written through this
            // property.
            get {
                System.Guid returnValue;
                if (GetInterceptor<System.Guid>("TaxPaymentMethodID", GetTaxPaymentMethodIDImpl, out returnValue))
                    return returnValue;
                return GetTaxPaymentMethodIDImpl();
            }
        }
        private System.Guid GetTaxPaymentMethodIDImpl() {
            // Unboxed straight to Guid, so GetColumnValue has to return a boxed Guid here; the
            // false third argument matches the non-nullable property type.
            return (Guid)GetColumnValue(TaxPaymentMethodIDColumn, typeof(Guid), false);
        }
        #endregion
        #region Code Property
        /// <summary>
        /// Gets the <see cref="EntityColumn"/> corresponding to the <see cref="Code"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CodeColumn {
            get { return TypedTable.CodeColumn; }
        }
        /// <summary> 
        /// Code
        /// </summary>
        [MaxTextLength(1)]
        [DBDataType(typeof(string))]
        public virtual string Code {
            get {
                string returnValue;
                if (GetInterceptor<string>("Code", GetCodeImpl, out returnValue))
                    return returnValue;
                return GetCodeImpl();
            }
            // Code is declared with MaxTextLength(1); the setter itself does no length check, so a
            // value such as "AB" is passed through SetInterceptor or SetCodeImpl unchanged.
            set {
                if (!SetInterceptor<string>("Code", value, SetCodeImpl))
                    SetCodeImpl(value);
            }
        }
        private string GetCodeImpl() {
            // The string cast lets a null result through as null, unlike the Guid and bool
            // unboxing casts in this class.
            return (string)GetColumnValue(CodeColumn, typeof(string), false);
        }
        private void SetCodeImpl(string value) {
            SetColumnValue(CodeColumn, value);
        }
        #endregion
        #region Description Property
        /// <summary>
        /// Gets the <see cref="EntityColumn"/> corresponding to the <see cref="Description"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DescriptionColumn {
            get { return TypedTable.DescriptionColumn; }
        }
        /// <summary> 
        /// Description
        /// </summary>
        [MaxTextLength(125)]
        [DBDataType(typeof(string))]
        public virtual string Description {
            get {
                string returnValue;
                if (GetInterceptor<string>("Description", GetDescriptionImpl, out returnValue))
                    return returnValue;
                return GetDescriptionImpl();
            }
            // Description is limited to 125 characters by its attribute, against 150 for the same
            // column in TaxOverrideCodeDataRow; nothing on this path enforces either limit.
            set {
                if (!SetInterceptor<string>("Description", value, SetDescriptionImpl))
                    SetDescriptionImpl(value);
            }
        }
        private string GetDescriptionImpl() {
            return (string)GetColumnValue(DescriptionColumn, typeof(string), false);
        }
        private void SetDescriptionImpl(string value) {
            SetColumnValue(DescriptionColumn, value);
        }
        #endregion
        #region IsExport Property
        /// <summary>
        /// Gets the <see cref="EntityColumn"/> corresponding to the <see cref="IsExport"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn IsExportColumn {
            // Backed by the table's IsExport column, found by name on first access and then
            // reused.
            get { return TypedTable.IsExportColumn; }
        }
        /// <summary> 
        /// IsExport
        /// </summary>
        [DBDataType(typeof(bool))]
        public virtual bool IsExport {
            // IsExport and IsImport are two separate bool columns with no rule tying them, so a
            // method can have both, either or neither flag set.
            get {
                bool returnValue;
                if (GetInterceptor<bool>("IsExport", GetIsExportImpl, out returnValue))
                    return returnValue;
                return GetIsExportImpl();
            }
            set {
                if (!SetInterceptor<bool>("IsExport", value, SetIsExportImpl))
                    SetIsExportImpl(value);
            }
        }
        private bool GetIsExportImpl() {
            // Unboxed to bool with the third argument false, so the call must return a boxed bool;
            // anything else, null included, throws here instead of yielding false.
            return (bool)GetColumnValue(IsExportColumn, typeof(bool), false);
        }
        private void SetIsExportImpl(bool value) {
            // The bool is boxed into SetColumnValue; no check against IsImport is made.
            SetColumnValue(IsExportColumn, value);
        }
        #endregion
        #region IsImport Property
        /// <summary>
        /// Gets the <see cref="EntityColumn"/> corresponding to the <see cref="IsImport"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn IsImportColumn {
            // Looked up through TypedTable.IsImportColumn, which keeps it in mIsImportColumn after
            // the first read.
            get { return TypedTable.IsImportColumn; }
        }
        /// <summary> 
        /// IsImport
        /// </summary>
        [DBDataType(typeof(bool))]
        public virtual bool IsImport {
            get {
                bool returnValue;
                if (GetInterceptor<bool>("IsImport", GetIsImportImpl, out returnValue))
                    return returnValue;
                return GetIsImportImpl();
            }
            set {
                if (!SetInterceptor<bool>("IsImport", value, SetIsImportImpl))
                    SetIsImportImpl(value);
            }
        }
        private bool GetIsImportImpl() {
            // Same pattern as GetIsExportImpl, reading the IsImport column instead.
            return (bool)GetColumnValue(IsImportColumn, typeof(bool), false);
        }
        private void SetIsImportImpl(bool value) {
            SetColumnValue(IsImportColumn, value);
        }
        #endregion
        #region ModifiedOn Property
        /// <summary>
        /// Gets the <see cref="EntityColumn"/> corresponding to the <see cref="ModifiedOn"/> property.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ModifiedOnColumn {
            // TaxPaymentMethodDataTable keeps this column after its first lookup, so later reads
            // skip the name search.
            get { return TypedTable.ModifiedOnColumn; }
        }
        /// <summary> 
        /// ModifiedOn
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual System.DateTime? ModifiedOn {
            get {
                System.DateTime? returnValue;
                if (GetInterceptor<System.DateTime?>("ModifiedOn", GetModifiedOnImpl, out returnValue))
                    return returnValue;
                return GetModifiedOnImpl();
            }
            set {
                if (!SetInterceptor<System.DateTime?>("ModifiedOn", value, SetModifiedOnImpl))
                    SetModifiedOnImpl(value);
            }
        }
        private System.DateTime? GetModifiedOnImpl() {
            // The one getter passing true, cast to DateTime? so a null result becomes null;
            // ModifiedOnEntityColumn is also the only column built with its fourth argument true.
            return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
        }
        private void SetModifiedOnImpl(System.DateTime? value) {
            // Null is accepted and handed to SetColumnValue, since the property is DateTime?.
            SetColumnValue(ModifiedOnColumn, value);
        }
        #endregion

        #region EntityColumns

        /// <summary> 
        /// Identifier
        /// </summary>
        public static readonly EntityColumn TaxPaymentMethodIDEntityColumn = new EntityColumn(typeof(TaxPaymentMethod), "TaxPaymentMethodID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        /// <summary> 
        /// Code
        /// </summary>
        public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(TaxPaymentMethod), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary> 
        /// Description
        /// </summary>
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(TaxPaymentMethod), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary> 
        /// IsExport
        /// </summary>
        public static readonly EntityColumn IsExportEntityColumn = new EntityColumn(typeof(TaxPaymentMethod), "IsExport", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary> 
        /// IsImport
        /// </summary>
        public static readonly EntityColumn IsImportEntityColumn = new EntityColumn(typeof(TaxPaymentMethod), "IsImport", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
        /// <summary> 
        /// ModifiedOn
        /// </summary>
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(TaxPaymentMethod), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
        #endregion
    }
}
