/*
 * Gives typed read and write access to a tax type data row's five persisted columns. Each getter
 * offers the read to GetInterceptor along with its private Impl, and uses that Impl only when no
 * intercepted value is returned. Each setter hands the new value and its Impl to SetInterceptor.
 * It writes through SetColumnValue itself only when SetInterceptor returns false. Every Impl
 * reaches its DataColumn through TypedTable, so the row must belong to a TaxTypeDataTable.
 * IsImport and IsExport are bool? here, are read with GetColumnValue's third argument set to true,
 * and have EntityColumn descriptors whose first flag is true, which the other three lack.
 */
using System;
using System.Data;
using System.ComponentModel;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    [Serializable()]
    public abstract class TaxTypeDataRow : CYRETIXBusinessObject, IRdbEntity  {

        /// <summary>
        /// TaxTypeDataTable.NewRowFromBuilder builds its rows as TaxType with the builder ADO.NET
        /// supplies; this constructor only forwards it.
        /// </summary>
        protected TaxTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        #region TypedTable
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public TaxTypeDataTable TypedTable {
            get {
                // Throws InvalidCastException when the owning table is not a TaxTypeDataTable,
                // which every column accessor below depends on.
                return (TaxTypeDataTable)Table;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            // Static, so callers can get the table type without a row.
            return typeof(TaxTypeDataTable);
        }
        #endregion

        #region TapColumn
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause {
            get {
              // Virtual hook; this base returns an empty string.
              return "";
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct {
            get {
              // Virtual hook; this base returns false.
              return false;
            }
        }
        #endregion

        #region Persistent Properties

        #region TaxTypeID

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn TaxTypeIDColumn {
            get {
                // Each call goes through the TypedTable cast; the DataColumn itself is cached on
                // the table.
                return TypedTable.TaxTypeIDColumn;
            }
        }
        
        [DBDataType(typeof(Guid))]
        public virtual Guid TaxTypeID {
            get { 
                Guid value;
                if (GetInterceptor<Guid>("TaxTypeID", GetTaxTypeIDImpl, out value)) {
                    return value;
                }
                return GetTaxTypeIDImpl();
            }
        }

        private Guid GetTaxTypeIDImpl() {
            // Unboxing cast to Guid, which throws if GetColumnValue returns null or a non-Guid.
            return (Guid)GetColumnValue(TaxTypeIDColumn, typeof(Guid), false);
        }
        #endregion

        #region Code

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn CodeColumn {
            get {
                return TypedTable.CodeColumn;
            }
        }
        
        [DBDataType(typeof(String))]
        [MaxTextLength(3)]
        public virtual string Code {
            get { 
                string value;
                if (GetInterceptor<string>("Code", GetCodeImpl, out value)) {
                    return value;
                }
                return GetCodeImpl();
            }
            set {
                // Write path, for example Code = "ABC": SetInterceptor("Code", "ABC", SetCodeImpl)
                // runs first; if it returns true this setter does nothing more, and if it returns
                // false SetCodeImpl stores "ABC" in CodeColumn.
                if (!SetInterceptor<string>("Code", value, SetCodeImpl)) {
                    SetCodeImpl(value);
                }
            }
        }

        private string GetCodeImpl() {
            // A reference cast, so a null result comes back as null.
            return (string)GetColumnValue(CodeColumn, typeof(string), false);
        }

        private void SetCodeImpl(string value) {
            // The Impl pairs used by the interceptors; the public setter calls it directly only on
            // the false path.
            SetColumnValue(CodeColumn, value);
        }
        #endregion

        #region Description

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn DescriptionColumn {
            get {
                return TypedTable.DescriptionColumn;
            }
        }
        
        [DBDataType(typeof(String))]
        [MaxTextLength(500)]
        public virtual string Description {
            get { 
                string value;
                if (GetInterceptor<string>("Description", GetDescriptionImpl, out value)) {
                    return value;
                }
                return GetDescriptionImpl();
            }
            set {
                // Same interceptor-first write path as Code, keyed by "Description".
                if (!SetInterceptor<string>("Description", value, SetDescriptionImpl)) {
                    SetDescriptionImpl(value);
                }
            }
        }

        private string GetDescriptionImpl() {
            return (string)GetColumnValue(DescriptionColumn, typeof(string), false);
        }

        private void SetDescriptionImpl(string value) {
            SetColumnValue(DescriptionColumn, value);
        }
        #endregion

        #region IsImport

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn IsImportColumn {
            get {
                return TypedTable.IsImportColumn;
            }
        }
        
        [DBDataType(typeof(Boolean))]        
        public virtual bool? IsImport {
            get { 
                bool? value;
                // The interceptor is typed bool?, so an intercepted null is returned as is.
                if (GetInterceptor<bool?>("IsImport", GetIsImportImpl, out value)) {
                    return value;
                }
                return GetIsImportImpl();
            }
            set {
                if (!SetInterceptor<bool?>("IsImport", value, SetIsImportImpl)) {
                    SetIsImportImpl(value);
                }
            }
        }

        private bool? GetIsImportImpl() {
            // Requests typeof(bool) with the third argument true and casts to bool?; a boxed bool
            // unboxes to its value and a null reference gives null, so a null result does not
            // throw here.
            return (bool?)GetColumnValue(IsImportColumn, typeof(bool), true);
        }

        private void SetIsImportImpl(bool? value) {
            // A null bool? boxes to a null reference, so setting IsImport = null passes null to
            // SetColumnValue.
            SetColumnValue(IsImportColumn, value);
        }
        #endregion

        #region IsExport

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn IsExportColumn {
            get {
                return TypedTable.IsExportColumn;
            }
        }
        
        [DBDataType(typeof(Boolean))]        
        public virtual bool? IsExport {
            get { 
                bool? value;
                if (GetInterceptor<bool?>("IsExport", GetIsExportImpl, out value)) {
                    return value;
                }
                return GetIsExportImpl();
            }
            set {
                if (!SetInterceptor<bool?>("IsExport", value, SetIsExportImpl)) {
                    SetIsExportImpl(value);
                }
            }
        }

        private bool? GetIsExportImpl() {
            // Same nullable read as GetIsImportImpl: third argument true and a cast to bool?.
            return (bool?)GetColumnValue(IsExportColumn, typeof(bool), true);
        }

        private void SetIsExportImpl(bool? value) {
            SetColumnValue(IsExportColumn, value);
        }
        #endregion
        #endregion

        // ********* Entity Descriptors ********

        public static readonly EntityColumn TaxTypeIDEntityColumn = new EntityColumn(
                                                        typeof(TaxType), 
                                                        "TaxTypeID", 
                                                        typeof(Guid),
                                                        false,
                                                        true,
                                                        false,
                                                        DataSourceAccessType.ReadWrite
                                                        );
        /// <summary>
        /// Code and Description have all three flags false; only TaxTypeIDEntityColumn sets the
        /// second flag.
        /// </summary>
        public static readonly EntityColumn CodeEntityColumn = new EntityColumn(
                                                        typeof(TaxType), 
                                                        "Code", 
                                                        typeof(string),
                                                        false,
                                                        false,
                                                        false,
                                                        DataSourceAccessType.ReadWrite
                                                        );
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(
                                                        typeof(TaxType), 
                                                        "Description", 
                                                        typeof(string),
                                                        false,
                                                        false,
                                                        false,
                                                        DataSourceAccessType.ReadWrite
                                                        );
        /// <summary>
        /// The first flag is true only for IsImport and IsExport, the two columns exposed as bool?,
        /// while their CLR type stays typeof(bool).
        /// </summary>
        public static readonly EntityColumn IsImportEntityColumn = new EntityColumn(
                                                        typeof(TaxType), 
                                                        "IsImport", 
                                                        typeof(bool),
                                                        true,
                                                        false,
                                                        false,
                                                        DataSourceAccessType.ReadWrite
                                                        );
        public static readonly EntityColumn IsExportEntityColumn = new EntityColumn(
                                                        typeof(TaxType), 
                                                        "IsExport", 
                                                        typeof(bool),
                                                        true,
                                                        false,
                                                        false,
                                                        DataSourceAccessType.ReadWrite
                                                        );
    }
}
