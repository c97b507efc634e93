/*
 * Defines the typed row and typed table for CrmCpcDefault records, which hold an AccountID, a
 * CpcCode of at most seven characters and two optional Guid references. CrmCpcDefaultDataTable
 * creates its rows as CrmCpcDefault instances, looks up each DataColumn on first use and caches
 * it, and maps each column to a same-named column of the CrmCpcDefault source table under owner
 * Declaration. CrmCpcDefaultDataRow exposes each column as a property. Each getter and setter
 * first offers the call to an interceptor and otherwise falls back to a private Impl method that
 * reads or writes the column. All column access on a row goes through TypedTable, so it depends on
 * the row's Table being a CrmCpcDefaultDataTable.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using System.ComponentModel;

using FensaFen.Util;
using FensaFen.Persistence.Rdb;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Sealed concrete row type with only constructors; the property and relation logic lives in
    /// CrmCpcDefaultDataRow, and the table's NewRowFromBuilder is where instances are created.
    /// </summary>
    [Serializable]
    public sealed class CrmCpcDefault : CrmCpcDefaultDataRow
    {

        #region Constructors

        /// <summary>
        /// Private parameterless constructor that forwards a null DataRowBuilder to the public
        /// constructor, so outside code has to supply a builder.
        /// </summary>
        private CrmCpcDefault() : this((DataRowBuilder) null) { }

        public CrmCpcDefault (DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }
        #endregion
    }


    /// <summary>
    /// Typed table for CrmCpcDefault rows. The column properties, the mapping in
    /// CreateTableMappingInfo and the captions in InitColumnProperties all list the same five
    /// column names. Adding or renaming a column means changing all three places, plus the row
    /// class and its EntityColumns.
    /// </summary>
    [Serializable, BindingBrowsable(false)]
    public class CrmCpcDefaultDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

        #region Constructors

        public CrmCpcDefaultDataTable () {
        }

        protected CrmCpcDefaultDataTable (SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
        }

        #endregion

        #region Row and RowBuilder

        /// <summary>
        /// Used when the table builds a row, so rows it creates are CrmCpcDefault instances and the
        /// TypedTable cast in CrmCpcDefaultDataRow succeeds for them.
        /// </summary>
        protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
            return new CrmCpcDefault(pRowBuilder);
        }

        protected override Type GetRowType() {
            return typeof(CrmCpcDefault);
        }
        #endregion

        #region Schema

        // Once you've set up your mapping info, modify this
        // value to reflect the desired default DataSource for
        // entities of this type. This will typically be a symbolic
        // key that will be mapped to an actual DataSource in the
        // AppConfig.xml file (c.f. the PersistenceProvider section).
        public override string DataSourceKeyName
        {
            get { 
                return "default";
            }
        }
        #endregion
        #region Columns

        /// <summary>
        /// Each column property follows this lazy pattern. A null field means the column has not
        /// been looked up yet, so GetColumn runs on the first access and later calls return the
        /// cached DataColumn.
        /// </summary>
        public DataColumn CrmCpcDefaultIDColumn {
            get {
                if (mCrmCpcDefaultIDColumn != null)
                    return mCrmCpcDefaultIDColumn;
                mCrmCpcDefaultIDColumn = GetColumn("CrmCpcDefaultID", true);
                return mCrmCpcDefaultIDColumn;
            }
        }
        private DataColumn mCrmCpcDefaultIDColumn;

        public DataColumn AccountIDColumn {
            get {
                if (mAccountIDColumn != null)
                    return mAccountIDColumn;
                mAccountIDColumn = GetColumn("AccountID", true);
                return mAccountIDColumn;
            }
        }
        private DataColumn mAccountIDColumn;

        public DataColumn CpcCodeColumn {
            get {
                if (mCpcCodeColumn != null)
                    return mCpcCodeColumn;
                mCpcCodeColumn = GetColumn("CpcCode", true);
                return mCpcCodeColumn;
            }
        }
        private DataColumn mCpcCodeColumn;

        public DataColumn QuasalixSupervisingOfficeDefaultIDColumn {
            get {
                if (mQuasalixSupervisingOfficeDefaultIDColumn != null)
                    return mQuasalixSupervisingOfficeDefaultIDColumn;
                mQuasalixSupervisingOfficeDefaultIDColumn = GetColumn("QuasalixSupervisingOfficeDefaultID", true);
                return mQuasalixSupervisingOfficeDefaultIDColumn;
            }
        }
        private DataColumn mQuasalixSupervisingOfficeDefaultIDColumn;

        public DataColumn QuasalixSupervisingOfficeUserIDColumn {
            get {
                if (mQuasalixSupervisingOfficeUserIDColumn != null)
                    return mQuasalixSupervisingOfficeUserIDColumn;
                mQuasalixSupervisingOfficeUserIDColumn = GetColumn("QuasalixSupervisingOfficeUserID", true);
                return mQuasalixSupervisingOfficeUserIDColumn;
            }
        }
        private DataColumn mQuasalixSupervisingOfficeUserIDColumn;
        #endregion
        #region TableMappingInfo

        /// <summary>
        /// Builds the mapping to the source table Declaration.CrmCpcDefault. SourceColumnNames is
        /// set to "*", and each DataColumn is mapped one-to-one to a source column of identical
        /// name, for example AccountID to AccountID.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            RdbTableMappingInfo lReturn = new RdbTableMappingInfo(this);
            lReturn.SourceOwnerName = "Declaration";
            lReturn.SourceTableName = "CrmCpcDefault";
            lReturn.ConcurrencyColumnName = "";
            lReturn.SourceColumnNames = "*";
            DataColumnMappingCollection cmlReturn = lReturn.TableMapping.ColumnMappings;
            // Clearing first makes the collection hold exactly the five pairs added below,
            // whatever the new RdbTableMappingInfo contained.
            cmlReturn.Clear();
            cmlReturn.Add("CrmCpcDefaultID", "CrmCpcDefaultID");
            cmlReturn.Add("AccountID", "AccountID");
            cmlReturn.Add("CpcCode", "CpcCode");
            cmlReturn.Add("QuasalixSupervisingOfficeDefaultID", "QuasalixSupervisingOfficeDefaultID");
            cmlReturn.Add("QuasalixSupervisingOfficeUserID", "QuasalixSupervisingOfficeUserID");
            return lReturn;
        }

        protected override void UpdateTableMappingInfo() {
            // If you aren't using a "service provider",
            // then you do any customized initialization of
            // the TableMappingInfo here.

            base.UpdateTableMappingInfo();
        }
        #endregion


        #region Misc

        /// <summary>
        /// Calls the base first, then sets each column's Caption to its own column name. Reading
        /// each column property here also performs and caches its GetColumn lookup.
        /// </summary>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
            this.CrmCpcDefaultIDColumn.Caption = "CrmCpcDefaultID";
            this.AccountIDColumn.Caption = "AccountID";
            this.CpcCodeColumn.Caption = "CpcCode";
            this.QuasalixSupervisingOfficeDefaultIDColumn.Caption = "QuasalixSupervisingOfficeDefaultID";
            this.QuasalixSupervisingOfficeUserIDColumn.Caption = "QuasalixSupervisingOfficeUserID";
        }
        #endregion
    }


    /// <summary>
    /// Abstract base of CrmCpcDefault that holds the property logic. Each property resolves its
    /// DataColumn through TypedTable, so a row whose Table is not a CrmCpcDefaultDataTable cannot
    /// read or write its values.
    /// </summary>
    [Serializable]
    public abstract class CrmCpcDefaultDataRow : CYRETIXBusinessObject, IRdbEntity {

        #region Constructors

        protected CrmCpcDefaultDataRow (DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
        #endregion

        #region Type info

        /// <exclude/>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public new CrmCpcDefaultDataTable TypedTable
        {
            // This is a direct cast, so a row whose Table is of another type throws
            // InvalidCastException here instead of getting null.
            get { return (CrmCpcDefaultDataTable) this.Table; }
        }

        /// <exclude/>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public static new Type GetTableType()
        {
            return typeof(CrmCpcDefaultDataTable);
        }

        /// <exclude/>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual string SqlWhereClause { get {return ""; } }

        /// <exclude/>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct { get { return false; } }
        #endregion
        #region Relations

        /// <summary>
        /// Parent relation to Account through EntityRelations.Account_CrmCpcDefault. When
        /// GetInterceptor returns true, its out value is the result; otherwise GetAccountImpl loads
        /// the parent using the default query strategy.
        /// </summary>
        [RelationProperty("Account_CrmCpcDefault", QueryDirection.ParentQuery)]
        public virtual Account Account {
            get
            {
                Account result;
                if (GetInterceptor<Account>("Account", GetAccountImpl, out result))
                    return result;
                return GetAccountImpl();
            }
            set
            {
                // SetAccountImpl runs only when SetInterceptor returns false; the same getter and
                // setter pattern repeats for every column property below.
                if (!SetInterceptor<Account>("Account", value, SetAccountImpl))
                    SetAccountImpl(value);
            }
        }
        Account GetAccountImpl() {
            return this.GetParent<Account>(EntityRelations.Account_CrmCpcDefault,
                PersistenceManager.DefaultQueryStrategy);
        }
        /// <summary>
        /// A null Account clears AccountIDColumn with SetNull. Otherwise SetColumnValue takes the
        /// value from the Account's AccountIDColumn, so assigning an Account stores its key in this
        /// row's AccountID.
        /// </summary>
        void SetAccountImpl(Account value) {
            if (value == null)
            SetNull(AccountIDColumn);
            else
                SetColumnValue(AccountIDColumn, value, value.AccountIDColumn);
            // Raised after either branch, so binding clients see an "Account" change even when it
            // was cleared; this line notifies "Account" only.
            OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Account"));
        }
        #endregion
        #region Columns

        /// <exclude/>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CrmCpcDefaultIDColumn {
            get { return TypedTable.CrmCpcDefaultIDColumn; }
        }

        /// <summary>
        /// Gets the value of the CrmCpcDefaultID field in the database.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid CrmCpcDefaultID
        {
            // There is no setter, so CrmCpcDefaultID is read-only through this class. Its
            // EntityColumn is also the only one whose fifth constructor argument is true.
            get
            {
                Guid result;
                if (GetInterceptor<Guid>("CrmCpcDefaultID", GetCrmCpcDefaultIDImpl, out result))
                    return result;
                return GetCrmCpcDefaultIDImpl();
            }
        }

        Guid GetCrmCpcDefaultIDImpl()
        {
            // The third GetColumnValue argument is false here, as for the other non-nullable
            // columns, and the result is unboxed straight to Guid.
            return (Guid) GetColumnValue(CrmCpcDefaultIDColumn, typeof(System.Guid), false);
        }

        /// <exclude/>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AccountIDColumn {
            get { return TypedTable.AccountIDColumn; }
        }

        /// <summary>
        /// Gets or sets the AccountID field in the database.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid AccountID
        {
            get
            {
                Guid result;
                if (GetInterceptor<Guid>("AccountID", GetAccountIDImpl, out result))
                    return result;
                return GetAccountIDImpl();
            }
            set
            {
                if (!SetInterceptor<Guid>("AccountID", value, SetAccountIDImpl))
                    SetAccountIDImpl(value);
            }
        }

        Guid GetAccountIDImpl()
        {
            return (Guid)GetColumnValue(AccountIDColumn, typeof(System.Guid), false);
        }

        void SetAccountIDImpl(Guid value)
        {
            SetColumnValue(AccountIDColumn, value);
        }

        /// <exclude/>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CpcCodeColumn {
            get { return TypedTable.CpcCodeColumn; }
        }

        /// <summary>
        /// Gets or sets the value of the CpcCode field in the database.
        /// </summary>
        [DBDataType(typeof(string)), MaxTextLength(7)]
        public virtual string CpcCode
        {
            get
            {
                string result;
                if (GetInterceptor<string>("CpcCode", GetCpcCodeImpl, out result))
                    return result;
                return GetCpcCodeImpl();
            }
            set
            {
                if (!SetInterceptor<string>("CpcCode", value, SetCpcCodeImpl))
                    SetCpcCodeImpl(value);
            }
        }

        string GetCpcCodeImpl()
        {
            return (string) GetColumnValue(CpcCodeColumn, typeof(string), false);
        }

        void SetCpcCodeImpl(string value)
        {
            // The value is written as given; the seven-character MaxTextLength is declared on the
            // property but not checked in this method.
            SetColumnValue(CpcCodeColumn, value);
        }

        /// <exclude/>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn QuasalixSupervisingOfficeDefaultIDColumn {
            get { return TypedTable.QuasalixSupervisingOfficeDefaultIDColumn; }
        }

        /// <summary>
        /// Gets or sets the value of the QuasalixSupervisingOfficeDefaultID field in the database.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? QuasalixSupervisingOfficeDefaultID
        {
            get
            {
                Guid? result;
                if (GetInterceptor<Guid?>("QuasalixSupervisingOfficeDefaultID", GetQuasalixSupervisingOfficeDefaultIDImpl, out result))
                    return result;
                return GetQuasalixSupervisingOfficeDefaultIDImpl();
            }
            set
            {
                if (!SetInterceptor<Guid?>("QuasalixSupervisingOfficeDefaultID", value, SetQuasalixSupervisingOfficeDefaultIDImpl))
                    SetQuasalixSupervisingOfficeDefaultIDImpl(value);
            }
        }

        Guid? GetQuasalixSupervisingOfficeDefaultIDImpl()
        {
            // Passes true as the third argument, like the other Guid? column, and casts to Guid?
            // so a null column value can come back as null. The type requested is still
            // System.Guid.
            return (Guid?) GetColumnValue(QuasalixSupervisingOfficeDefaultIDColumn, typeof(System.Guid), true);
        }

        void SetQuasalixSupervisingOfficeDefaultIDImpl(Guid? value)
        {
            // Null is passed straight to SetColumnValue; no SetNull call is made here, unlike in
            // SetAccountImpl.
            SetColumnValue(QuasalixSupervisingOfficeDefaultIDColumn, value);
        }

        /// <exclude/>
        [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn QuasalixSupervisingOfficeUserIDColumn {
            get { return TypedTable.QuasalixSupervisingOfficeUserIDColumn; }
        }

        /// <summary>
        /// Gets or sets the value of the QuasalixSupervisingOfficeUserID field in the database.
        /// </summary>
        [DBDataType(typeof(Guid))]
        public virtual Guid? QuasalixSupervisingOfficeUserID
        {
            get
            {
                Guid? result;
                if (GetInterceptor<Guid?>("QuasalixSupervisingOfficeUserID", GetQuasalixSupervisingOfficeUserIDImpl, out result))
                    return result;
                return GetQuasalixSupervisingOfficeUserIDImpl();
            }
            set
            {
                if (!SetInterceptor<Guid?>("QuasalixSupervisingOfficeUserID", value, SetQuasalixSupervisingOfficeUserIDImpl))
                    SetQuasalixSupervisingOfficeUserIDImpl(value);
            }
        }

        Guid? GetQuasalixSupervisingOfficeUserIDImpl()
        {
            return (Guid?) GetColumnValue(QuasalixSupervisingOfficeUserIDColumn, typeof(System.Guid), true);
        }

        void SetQuasalixSupervisingOfficeUserIDImpl(Guid? value)
        {
            SetColumnValue(QuasalixSupervisingOfficeUserIDColumn, value);
        }

        #endregion

        #region EntityColumns
        /// <summary>
        /// Static per-column descriptors for CrmCpcDefault. The fourth argument is true only for
        /// the two columns exposed as Guid?, the fifth only for CrmCpcDefaultID, and all five are
        /// ReadWrite.
        /// </summary>
        public static readonly EntityColumn CrmCpcDefaultIDEntityColumn = new EntityColumn(typeof(CrmCpcDefault), "CrmCpcDefaultID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn AccountIDEntityColumn = new EntityColumn(typeof(CrmCpcDefault), "AccountID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn CpcCodeEntityColumn = new EntityColumn(typeof(CrmCpcDefault), "CpcCode", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn QuasalixSupervisingOfficeDefaultIDEntityColumn = new EntityColumn(typeof(CrmCpcDefault), "QuasalixSupervisingOfficeDefaultID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        public static readonly EntityColumn QuasalixSupervisingOfficeUserIDEntityColumn = new EntityColumn(typeof(CrmCpcDefault), "QuasalixSupervisingOfficeUserID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
        #endregion
    }
}
