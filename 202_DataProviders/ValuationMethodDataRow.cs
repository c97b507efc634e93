/*
 * Exposes one valuation-method row as typed properties over its DataTable columns. Each getter
 * first offers the read to GetInterceptor and returns that result when it returns true; otherwise
 * a private Impl method reads the column through the matching virtual ...Column property, which
 * takes the column from TypedTable. Setters follow the same path through SetInterceptor and
 * SetColumnValue. ValuationMethodID has no setter. Static EntityColumn fields at the end describe
 * the same six columns by name and CLR type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Transactions;

using FensaFen.Persistence;
using FensaFen.Util;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
    [Serializable]
    abstract public class ValuationMethodDataRow : DeclarationBusinessObjectBase, IRdbEntity {
        /// <summary>
        /// Abstract class, so instances come from a subclass; the constructor only passes the
        /// DataRowBuilder on to DeclarationBusinessObjectBase.
        /// </summary>
        protected ValuationMethodDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {

        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public new ValuationMethodDataTable TypedTable {
            // The cast throws InvalidCastException if this row belongs to a table that is not a
            // ValuationMethodDataTable.
            get { return (ValuationMethodDataTable) base.Table; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        new public static Type GetTableType() {
            return typeof(ValuationMethodDataTable);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause {
            get { return ""; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual Boolean ForceSqlDistinct {
            get { return false; }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ValuationMethodIDColumn {
            get { return TypedTable.ValuationMethodIDColumn; }
        }

        [DBDataType(typeof(Guid))]
        public virtual Guid ValuationMethodID {
            get {
                Guid result;
                // When the interceptor returns true, its out value is returned and the column is
                // not read here; otherwise the Impl reads it. Every property below repeats this
                // pattern.
                if (GetInterceptor<Guid>("ValuationMethodID", GetValuationMethodIDImpl, out result)) return result;
                return GetValuationMethodIDImpl();
            }
        }

        private Guid GetValuationMethodIDImpl() {
            // Passes false as the last argument, as every non-nullable property here does; only
            // GetModifiedOnImpl passes true.
            return (Guid) GetColumnValue(ValuationMethodIDColumn, typeof(Guid), false);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CodeColumn {
            get { return TypedTable.CodeColumn; }
        }

        /// <summary>
        /// Declares a one-character limit, where Name declares 40.
        /// </summary>
        [MaxTextLength(1)]
        [DBDataType(typeof(string))]
        public virtual string Code {
            get {
                string result;
                if (GetInterceptor<string>("Code", GetCodeImpl, out result)) return result;
                return GetCodeImpl();
            }
            set {
                // If SetInterceptor returns true, SetCodeImpl is skipped and the column is not
                // written here; otherwise the value goes straight to CodeColumn.
                if (!SetInterceptor<string>("Code", value, SetCodeImpl)) SetCodeImpl(value);
            }
        }

        private string GetCodeImpl() {
            return (string) GetColumnValue(CodeColumn, typeof(string), false);
        }
        private void SetCodeImpl(string value) {
            SetColumnValue(CodeColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn NameColumn {
            get { return TypedTable.NameColumn; }
        }

        /// <summary>
        /// Declares a 40-character limit, against the single character declared for Code.
        /// </summary>
        [MaxTextLength(40)]
        [DBDataType(typeof(string))]
        public virtual string Name {
            get {
                string result;
                if (GetInterceptor<string>("Name", GetNameImpl, out result)) return result;
                return GetNameImpl();
            }
            set {
                if (!SetInterceptor<string>("Name", value, SetNameImpl)) SetNameImpl(value);
            }
        }

        private string GetNameImpl() {
            return (string) GetColumnValue(NameColumn, typeof(string), false);
        }
        private void SetNameImpl(string value) {
            SetColumnValue(NameColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn AllowedOnImportColumn {
            get { return TypedTable.AllowedOnImportColumn; }
        }

        [DBDataType(typeof(Boolean))]
        public virtual Boolean AllowedOnImport {
            get {
                Boolean result;
                if (GetInterceptor<Boolean>("AllowedOnImport", GetAllowedOnImportImpl, out result)) return result;
                return GetAllowedOnImportImpl();
            }
            set {
                if (!SetInterceptor<Boolean>("AllowedOnImport", value, SetAllowedOnImportImpl)) SetAllowedOnImportImpl(value);
            }
        }

        private Boolean GetAllowedOnImportImpl() {
            return (Boolean) GetColumnValue(AllowedOnImportColumn, typeof(Boolean), false);
        }
        private void SetAllowedOnImportImpl(Boolean value) {
            SetColumnValue(AllowedOnImportColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn AllowedOnExportColumn {
            get { return TypedTable.AllowedOnExportColumn; }
        }

        [DBDataType(typeof(Boolean))]
        public virtual Boolean AllowedOnExport {
            get {
                Boolean result;
                if (GetInterceptor<Boolean>("AllowedOnExport", GetAllowedOnExportImpl, out result)) return result;
                return GetAllowedOnExportImpl();
            }
            set {
                if (!SetInterceptor<Boolean>("AllowedOnExport", value, SetAllowedOnExportImpl)) SetAllowedOnExportImpl(value);
            }
        }

        private Boolean GetAllowedOnExportImpl() {
            return (Boolean) GetColumnValue(AllowedOnExportColumn, typeof(Boolean), false);
        }
        private void SetAllowedOnExportImpl(Boolean value) {
            SetColumnValue(AllowedOnExportColumn, value);
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn ModifiedOnColumn {
            get { return TypedTable.ModifiedOnColumn; }
        }

        [DBDataType(typeof(DateTime))]
        public virtual DateTime? ModifiedOn {
            get {
                DateTime? result;
                if (GetInterceptor<DateTime?>("ModifiedOn", GetModifiedOnImpl, out result)) return result;
                return GetModifiedOnImpl();
            }
            set {
                if (!SetInterceptor<DateTime?>("ModifiedOn", value, SetModifiedOnImpl)) SetModifiedOnImpl(value);
            }
        }

        private DateTime? GetModifiedOnImpl() {
            // The cast to DateTime? lets a null column value come back as a null result instead of
            // failing the unboxing.
            return (DateTime?) GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
        }
        private void SetModifiedOnImpl(DateTime? value) {
            SetColumnValue(ModifiedOnColumn, value);
        }

        /// <summary>
        /// Static descriptors of the six columns, each naming typeof(ValuationMethod), the column
        /// name and its CLR type. This one differs from the rest only by true in the fifth
        /// argument.
        /// </summary>
        public static readonly EntityColumn ValuationMethodIDEntityColumn = new EntityColumn(typeof(ValuationMethod), "ValuationMethodID", typeof(Guid), false, true, false, DataSourceAccessType.None);

        public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(ValuationMethod), "Code", typeof(string), false, false, false, DataSourceAccessType.None);

        public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ValuationMethod), "Name", typeof(string), false, false, false, DataSourceAccessType.None);

        public static readonly EntityColumn AllowedOnImportEntityColumn = new EntityColumn(typeof(ValuationMethod), "AllowedOnImport", typeof(Boolean), false, false, false, DataSourceAccessType.None);

        public static readonly EntityColumn AllowedOnExportEntityColumn = new EntityColumn(typeof(ValuationMethod), "AllowedOnExport", typeof(Boolean), false, false, false, DataSourceAccessType.None);

        /// <summary>
        /// Differs from the others by true in the fourth argument, in step with the nullable
        /// ModifiedOn property and the true passed in GetModifiedOnImpl.
        /// </summary>
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ValuationMethod), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.None);

    }
}
