/*
 * Gives typed, read-only access to a tax rate data row's five persisted columns: a Guid ID, a
 * Code, a Description and two bool flags. Each property getter first offers the read to
 * GetInterceptor, passing along its private Impl method. It falls back to that Impl only when the
 * interceptor reports that it supplied no value. Each Impl reads through a column accessor that
 * resolves via TypedTable to the owning TaxRateDataTable. The static EntityColumn fields describe
 * the same five columns against typeof(TaxRate) for the persistence layer, and the class declares
 * no setters for any of them.
 */
using System;
using System.Data;
using System.ComponentModel;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
    /// <summary>
    /// Abstract, so instances come from a concrete subclass whose constructor forwards the
    /// DataRowBuilder that ADO.NET passes when a table creates a row.
    /// </summary>
    [Serializable()]
    public abstract class TaxRateDataRow : CYRETIXBusinessObject, IRdbEntity  {

        protected TaxRateDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }

        #region TypedTable
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public TaxRateDataTable TypedTable {
            get {
                // Casts the inherited Table to TaxRateDataTable; if the row sits in a table of
                // another type the cast throws InvalidCastException, and every column accessor
                // below goes through this cast.
                return (TaxRateDataTable)Table;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static Type GetTableType() {
            return typeof(TaxRateDataTable);
        }
        #endregion

        #region TapColumn
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual string SqlWhereClause {
            get {
              return "";
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual bool ForceSqlDistinct {
            get {
              return false;
            }
        }
        #endregion

        #region Persistent Properties

        #region TaxRateID

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [BindingBrowsable(false)]
        public virtual DataColumn TaxRateIDColumn {
            get {
                // Not cached on the row: each call goes through the TypedTable cast and then the
                // table's own cached column lookup.
                return TypedTable.TaxRateIDColumn;
            }
        }
        
        [DBDataType(typeof(Guid))]
        public virtual Guid TaxRateID {
            get { 
                Guid value;
                if (GetInterceptor<Guid>("TaxRateID", GetTaxRateIDImpl, out value)) {
                    return value;
                }
                return GetTaxRateIDImpl();
            }
        }

        private Guid GetTaxRateIDImpl() {
            // The third argument to GetColumnValue is false for every column of this row, while
            // the bool? columns of TaxTypeDataRow pass true; the unboxing cast throws if anything
            // but a boxed Guid comes back.
            return (Guid)GetColumnValue(TaxRateIDColumn, typeof(Guid), false);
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
        }

        private string GetCodeImpl() {
            // A reference cast, so a null returned by GetColumnValue comes back as null instead of
            // throwing, unlike the Guid and bool getters.
            return (string)GetColumnValue(CodeColumn, typeof(string), false);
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
        }

        private string GetDescriptionImpl() {
            // Same reference cast as GetCodeImpl: a null result passes through, while a non-string
            // value makes the cast throw.
            return (string)GetColumnValue(DescriptionColumn, typeof(string), false);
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
        
        public virtual bool IsImport {
            get { 
                bool value;
                if (GetInterceptor<bool>("IsImport", GetIsImportImpl, out value)) {
                    return value;
                }
                return GetIsImportImpl();
            }
        }

        private bool GetIsImportImpl() {
            // Unboxing to bool throws if GetColumnValue returns null or any non-bool object, so
            // this getter relies on the column always holding a bool.
            return (bool)GetColumnValue(IsImportColumn, typeof(bool), false);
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
        
        public virtual bool IsExport {
            get { 
                bool value;
                if (GetInterceptor<bool>("IsExport", GetIsExportImpl, out value)) {
                    return value;
                }
                return GetIsExportImpl();
            }
        }

        private bool GetIsExportImpl() {
            // Same unboxing as GetIsImportImpl, with the same need for a stored bool.
            return (bool)GetColumnValue(IsExportColumn, typeof(bool), false);
        }
        #endregion
        #endregion

        // ********* Entity Descriptors ********

        public static readonly EntityColumn TaxRateIDEntityColumn = new EntityColumn(
                                                        typeof(TaxRate), 
                                                        "TaxRateID", 
                                                        typeof(Guid),
                                                        false,
                                                        true,
                                                        false,
                                                        DataSourceAccessType.ReadWrite
                                                        );
        /// <summary>
        /// Each descriptor here uses the row type TaxRate, the property's CLR type and ReadWrite
        /// access; Code has all three flags false, and only TaxRateIDEntityColumn sets the second
        /// flag.
        /// </summary>
        public static readonly EntityColumn CodeEntityColumn = new EntityColumn(
                                                        typeof(TaxRate), 
                                                        "Code", 
                                                        typeof(string),
                                                        false,
                                                        false,
                                                        false,
                                                        DataSourceAccessType.ReadWrite
                                                        );
        public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(
                                                        typeof(TaxRate), 
                                                        "Description", 
                                                        typeof(string),
                                                        false,
                                                        false,
                                                        false,
                                                        DataSourceAccessType.ReadWrite
                                                        );
        public static readonly EntityColumn IsImportEntityColumn = new EntityColumn(
                                                        typeof(TaxRate), 
                                                        "IsImport", 
                                                        typeof(bool),
                                                        false,
                                                        false,
                                                        false,
                                                        DataSourceAccessType.ReadWrite
                                                        );
        /// <summary>
        /// IsExport is described as plain bool with its first flag false, the same as IsImport, in
        /// line with the non-nullable properties above.
        /// </summary>
        public static readonly EntityColumn IsExportEntityColumn = new EntityColumn(
                                                        typeof(TaxRate), 
                                                        "IsExport", 
                                                        typeof(bool),
                                                        false,
                                                        false,
                                                        false,
                                                        DataSourceAccessType.ReadWrite
                                                        );
    }
}
