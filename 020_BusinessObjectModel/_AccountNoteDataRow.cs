using System;
using System.Data;
using System.ComponentModel;
using System.Linq.Expressions;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    /// <summary>
    /// Do not modify this file as any change will be overwritten when the Entity Model is saved.
    /// </summary>    
    [Serializable()]
    public abstract class AccountNoteDataRow : CYRETIXBusinessObject, IRdbEntity {

        #region Constructors for subclasses, do not modify or call

        /// <summary>
        /// This constructor is for internal use only and should not be called in application code.
        /// </summary>
        protected AccountNoteDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder){}

        #endregion

        /// <summary>
        /// Returns the containing DataTable cast as a type specific to the subclass.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new AccountNoteDataTable TypedTable {
            get{
                return (AccountNoteDataTable) base.Table;
            }
        }

        /// <summary>
        /// Returns the System.Type of the containing DataTable. Used by FensaFen infrastructure and not intended for use by application code.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public new static Type GetTableType(){
            return typeof(AccountNoteDataTable);
        }

        /// <summary>
        /// Returns the sql where clause to be applied dynamically to all AccountNote queries, primarily used when querying Views. For example return &quot;Inactive = 0&quot;.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual String SqlWhereClause {
            get{
                return "";
            }
        }
    
        /// <summary>
        /// Returns true if 'distinct' should be forced on all sql queries for an AccountNote, primarily used when querying Views. For example sometimes a view will have a outer join in it and 'Distinct' should be forced.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual bool ForceSqlDistinct {
            get{
                return false;
            }
        }
    
        /// <summary>
        /// Gets or sets the Account related to this AccountNote. Relation source columns [AccountNote.AccountID] ==> [Account.AccountID]
        /// </summary>
        [RelationProperty("Account_AccountNote", QueryDirection.ParentQuery)]
        public virtual Account Account {
            get { Account result; if (GetInterceptor<Account>("Account", GetAccountImpl, out result)) return result; return GetAccountImpl(); }
            set { if (!SetInterceptor<Account>("Account", value, SetAccountImpl)) SetAccountImpl(value); }
        }
        private Account GetAccountImpl(){
            return base.GetParent<Account>( EntityRelations.Account_AccountNote, base.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetAccountImpl(Account value){ 
            if(value == null){
                SetNull(AccountIDColumn); 
            }else{
                this.SetColumnValue(AccountIDColumn, value, value.AccountIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("Account"));
        }

        /// <summary>
        /// Gets the collection of AccountNoteAccountAlertType related to this AccountNote. Relation source columns [AccountNote.AccountNoteID] ==> [AccountNoteAccountAlertType.AccountNoteID]
        /// </summary>
        [RelationProperty("AccountNote_AccountNoteAccountAlertType", QueryDirection.ChildQuery)]
        public virtual ReadOnlyEntityList<AccountNoteAccountAlertType> AccountNoteAccountAlertTypes {
            get { ReadOnlyEntityList<AccountNoteAccountAlertType> result; if (GetInterceptor<ReadOnlyEntityList<AccountNoteAccountAlertType>>("AccountNoteAccountAlertTypes", GetAccountNoteAccountAlertTypesImpl, out result)) return result; return GetAccountNoteAccountAlertTypesImpl(); }
        }
        private ReadOnlyEntityList<AccountNoteAccountAlertType> GetAccountNoteAccountAlertTypesImpl(){
            return base.GetManagedChildren<AccountNoteAccountAlertType>( EntityRelations.AccountNote_AccountNoteAccountAlertType );
        }

        /// <summary>
        /// Gets the User related to this AccountNote through the CreatedBy relation.
        /// </summary>
        [RelationProperty("AccountNote_UserCreatedBy", QueryDirection.ParentQuery)]
        public virtual User UserCreatedBy {
            get { User result; if (GetInterceptor<User>("UserCreatedBy", GetUserCreatedByImpl, out result)) return result; return GetUserCreatedByImpl(); }
        }
        private User GetUserCreatedByImpl(){
            return base.GetChild<User>( EntityRelations.AccountNote_UserCreatedBy, base.PersistenceManager.DefaultQueryStrategy );
        }

        /// <summary>
        /// Gets or sets the User related to this AccountNote through the ModifiedBy relation.
        /// </summary>
        [RelationProperty("AccountNote_ModifiedBy", QueryDirection.ParentQuery)]
        public virtual User UserModifiedBy {
            get { User result; if (GetInterceptor<User>("UserModifiedBy", GetUserModifiedByImpl, out result)) return result; return GetUserModifiedByImpl(); }
            set { if (!SetInterceptor<User>("UserModifiedBy", value, SetUserModifiedByImpl)) SetUserModifiedByImpl(value); }
        }
        private User GetUserModifiedByImpl(){
            return base.GetChild<User>( EntityRelations.AccountNote_ModifiedBy, base.PersistenceManager.DefaultQueryStrategy );
        }
        private void SetUserModifiedByImpl(User value){ 
            if(value == null){
                SetNull(ModifiedByColumn); 
            }else{
                this.SetColumnValue(ModifiedByColumn, value, value.UserIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("UserModifiedBy"));
        }

        /// <summary>
        /// Gets or sets the AccountNoteAlertLevel related to this AccountNote. Relation source columns [AccountNote.AccountNoteAlertLevelID] ==> [AccountNoteAlertLevel.AccountNoteAlertLevelID]
        /// </summary>
        [RelationProperty("AccountNoteAlertLevel_AccountNote", QueryDirection.ParentQuery)]
        public virtual AccountNoteAlertLevel AccountNoteAlertLevel {
            get { AccountNoteAlertLevel result; if (GetInterceptor<AccountNoteAlertLevel>("AccountNoteAlertLevel", GetAccountNoteAlertLevelImpl, out result)) return result; return GetAccountNoteAlertLevelImpl(); }
            set { if (!SetInterceptor<AccountNoteAlertLevel>("AccountNoteAlertLevel", value, SetAccountNoteAlertLevelImpl)) SetAccountNoteAlertLevelImpl(value); }
        }
        private AccountNoteAlertLevel GetAccountNoteAlertLevelImpl(){
            return base.GetParent<AccountNoteAlertLevel>( EntityRelations.AccountNoteAlertLevel_AccountNote, base.PersistenceManager.DefaultQueryStrategy);
        }
        private void SetAccountNoteAlertLevelImpl(AccountNoteAlertLevel value){ 
            if(value == null){
                SetNull(AccountNoteAlertLevelIDColumn); 
            }else{
                this.SetColumnValue(AccountNoteAlertLevelIDColumn, value, value.AccountNoteAlertLevelIDColumn);
            }
            OnPropertyChanged(new PropertyChangedEventArgs("AccountNoteAlertLevel"));
        }

        /// <summary>
        /// Returns the AccountNoteDataTable.ClientNoteIDColumn DataColumn for accessing column metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ClientNoteIDColumn {
            get { return this.TypedTable.ClientNoteIDColumn; }
        }
    
        /// <summary>
        /// Gets the value in the ClientNoteID column.
        /// Underlying db column definitions are: DataType: (System.Guid)
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual Guid ClientNoteID {
            get { Guid result; if (GetInterceptor<Guid>("ClientNoteID", GetClientNoteIDImpl, out result)) return result; return GetClientNoteIDImpl(); }
        }
        private Guid GetClientNoteIDImpl(){
            return (Guid)GetColumnValue(ClientNoteIDColumn, typeof(Guid), false);
        }

        /// <summary>
        /// Returns the AccountNoteDataTable.AccountIDColumn DataColumn for accessing column metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AccountIDColumn {
            get { return this.TypedTable.AccountIDColumn; }
        }
    
        /// <summary>
        /// Gets or sets the value in the AccountID column.
        /// Underlying db column definitions are: DataType: (System.Guid)
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual Guid AccountID {
            get { Guid result; if (GetInterceptor<Guid>("AccountID", GetAccountIDImpl, out result)) return result; return GetAccountIDImpl(); }
            set { if (!SetInterceptor<Guid>("AccountID", value, SetAccountIDImpl)) SetAccountIDImpl(value); }
        }
        private Guid GetAccountIDImpl(){
            return (Guid)GetColumnValue(AccountIDColumn, typeof(Guid), false);
        }
        private void SetAccountIDImpl(Guid value){
            SetColumnValue(AccountIDColumn, value);
        }

        /// <summary>
        /// Returns the AccountNoteDataTable.AccountNoteAlertLevelIDColumn DataColumn for accessing column metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AccountNoteAlertLevelIDColumn {
            get { return this.TypedTable.AccountNoteAlertLevelIDColumn; }
        }
    
        /// <summary>
        /// Gets or sets the value in the AccountNoteAlertLevelID column.
        /// Underlying db column definitions are: DataType: (System.Guid)
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual Guid AccountNoteAlertLevelID {
            get { Guid result; if (GetInterceptor<Guid>("AccountNoteAlertLevelID", GetAccountNoteAlertLevelIDImpl, out result)) return result; return GetAccountNoteAlertLevelIDImpl(); }
            set { if (!SetInterceptor<Guid>("AccountNoteAlertLevelID", value, SetAccountNoteAlertLevelIDImpl)) SetAccountNoteAlertLevelIDImpl(value); }
        }
        private Guid GetAccountNoteAlertLevelIDImpl(){
            return (Guid)GetColumnValue(AccountNoteAlertLevelIDColumn, typeof(Guid), false);
        }
        private void SetAccountNoteAlertLevelIDImpl(Guid value){
            SetColumnValue(AccountNoteAlertLevelIDColumn, value);
        }

        /// <summary>
        /// Returns the AccountNoteDataTable.SubjectColumn DataColumn for accessing column metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn SubjectColumn {
            get { return this.TypedTable.SubjectColumn; }
        }
    
        /// <summary>
        /// Gets or sets the value in the Subject column.
        /// Underlying db column definitions are: DataType: (System.String) MAXLENGTH: 35;
        /// </summary>
        [DBDataType(typeof(System.String))]
        [MaxTextLength(35)]
        public virtual System.String Subject {
            get { String result; if (GetInterceptor<String>("Subject", GetSubjectImpl, out result)) return result; return GetSubjectImpl(); }
            set { if (!SetInterceptor<String>("Subject", value, SetSubjectImpl)) SetSubjectImpl(value); }
        }
        private String GetSubjectImpl(){
            return (String)GetColumnValue(SubjectColumn, typeof(String), false);
        }
        private void SetSubjectImpl(String value){
            SetColumnValue(SubjectColumn, value);
        }

        /// <summary>
        /// Returns the AccountNoteDataTable.ClientNoteColumn DataColumn for accessing column metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ClientNoteColumn {
            get { return this.TypedTable.ClientNoteColumn; }
        }
    
        /// <summary>
        /// Gets or sets the value in the ClientNote column.
        /// Underlying db column definitions are: DataType: (System.String) MAXLENGTH: 1000;
        /// </summary>
        [DBDataType(typeof(System.String))]
        [MaxTextLength(1000)]
        public virtual System.String ClientNote {
            get { String result; if (GetInterceptor<String>("ClientNote", GetClientNoteImpl, out result)) return result; return GetClientNoteImpl(); }
            set { if (!SetInterceptor<String>("ClientNote", value, SetClientNoteImpl)) SetClientNoteImpl(value); }
        }
        private String GetClientNoteImpl(){
            return (String)GetColumnValue(ClientNoteColumn, typeof(String), false);
        }
        private void SetClientNoteImpl(String value){
            SetColumnValue(ClientNoteColumn, value);
        }

        /// <summary>
        /// Returns the AccountNoteDataTable.AlertStartDateColumn DataColumn for accessing column metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AlertStartDateColumn {
            get { return this.TypedTable.AlertStartDateColumn; }
        }
    
        /// <summary>
        /// Gets or sets the value in the AlertStartDate column.
        /// Underlying db column definitions are: DataType: (System.DateTime)
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual Nullable<DateTime> AlertStartDate {
            get { Nullable<DateTime> result; if (GetInterceptor<Nullable<DateTime>>("AlertStartDate", GetAlertStartDateImpl, out result)) return result; return GetAlertStartDateImpl(); }
            set { if (!SetInterceptor<Nullable<DateTime>>("AlertStartDate", value, SetAlertStartDateImpl)) SetAlertStartDateImpl(value); }
        }
        private Nullable<DateTime> GetAlertStartDateImpl(){
            return (Nullable<DateTime>)GetColumnValue(AlertStartDateColumn, typeof(DateTime), true);
        }
        private void SetAlertStartDateImpl(Nullable<DateTime> value){
            SetColumnValue(AlertStartDateColumn, value);
        }

        /// <summary>
        /// Returns the AccountNoteDataTable.AlertEndDateColumn DataColumn for accessing column metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn AlertEndDateColumn {
            get { return this.TypedTable.AlertEndDateColumn; }
        }
    
        /// <summary>
        /// Gets or sets the value in the AlertEndDate column.
        /// Underlying db column definitions are: DataType: (System.DateTime)
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual Nullable<DateTime> AlertEndDate {
            get { Nullable<DateTime> result; if (GetInterceptor<Nullable<DateTime>>("AlertEndDate", GetAlertEndDateImpl, out result)) return result; return GetAlertEndDateImpl(); }
            set { if (!SetInterceptor<Nullable<DateTime>>("AlertEndDate", value, SetAlertEndDateImpl)) SetAlertEndDateImpl(value); }
        }
        private Nullable<DateTime> GetAlertEndDateImpl(){
            return (Nullable<DateTime>)GetColumnValue(AlertEndDateColumn, typeof(DateTime), true);
        }
        private void SetAlertEndDateImpl(Nullable<DateTime> value){
            SetColumnValue(AlertEndDateColumn, value);
        }

        /// <summary>
        /// Returns the AccountNoteDataTable.CreatedByColumn DataColumn for accessing column metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedByColumn {
            get { return this.TypedTable.CreatedByColumn; }
        }
    
        /// <summary>
        /// Gets or sets the value in the CreatedBy column.
        /// Underlying db column definitions are: DataType: (System.Guid)
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual Guid CreatedBy {
            get { Guid result; if (GetInterceptor<Guid>("CreatedBy", GetCreatedByImpl, out result)) return result; return GetCreatedByImpl(); }
            set { if (!SetInterceptor<Guid>("CreatedBy", value, SetCreatedByImpl)) SetCreatedByImpl(value); }
        }
        private Guid GetCreatedByImpl(){
            return (Guid)GetColumnValue(CreatedByColumn, typeof(Guid), false);
        }
        private void SetCreatedByImpl(Guid value){
            SetColumnValue(CreatedByColumn, value);
        }

        /// <summary>
        /// Returns the AccountNoteDataTable.CreatedOnColumn DataColumn for accessing column metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn CreatedOnColumn {
            get { return this.TypedTable.CreatedOnColumn; }
        }
    
        /// <summary>
        /// Gets or sets the value in the CreatedOn column.
        /// Underlying db column definitions are: DataType: (System.DateTime)
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual DateTime CreatedOn {
            get { DateTime result; if (GetInterceptor<DateTime>("CreatedOn", GetCreatedOnImpl, out result)) return result; return GetCreatedOnImpl(); }
            set { if (!SetInterceptor<DateTime>("CreatedOn", value, SetCreatedOnImpl)) SetCreatedOnImpl(value); }
        }
        private DateTime GetCreatedOnImpl(){
            return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
        }
        private void SetCreatedOnImpl(DateTime value){
            SetColumnValue(CreatedOnColumn, value);
        }

        /// <summary>
        /// Returns the AccountNoteDataTable.ModifiedByColumn DataColumn for accessing column metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedByColumn {
            get { return this.TypedTable.ModifiedByColumn; }
        }
    
        /// <summary>
        /// Gets or sets the value in the ModifiedBy column.
        /// Underlying db column definitions are: DataType: (System.Guid)
        /// </summary>
        [DBDataType(typeof(System.Guid))]
        public virtual Nullable<Guid> ModifiedBy {
            get { Nullable<Guid> result; if (GetInterceptor<Nullable<Guid>>("ModifiedBy", GetModifiedByImpl, out result)) return result; return GetModifiedByImpl(); }
            set { if (!SetInterceptor<Nullable<Guid>>("ModifiedBy", value, SetModifiedByImpl)) SetModifiedByImpl(value); }
        }
        private Nullable<Guid> GetModifiedByImpl(){
            return (Nullable<Guid>)GetColumnValue(ModifiedByColumn, typeof(Guid), true);
        }
        private void SetModifiedByImpl(Nullable<Guid> value){
            SetColumnValue(ModifiedByColumn, value);
        }

        /// <summary>
        /// Returns the AccountNoteDataTable.ModifiedOnColumn DataColumn for accessing column metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn ModifiedOnColumn {
            get { return this.TypedTable.ModifiedOnColumn; }
        }
    
        /// <summary>
        /// Gets or sets the value in the ModifiedOn column.
        /// Underlying db column definitions are: DataType: (System.DateTime)
        /// </summary>
        [DBDataType(typeof(System.DateTime))]
        public virtual Nullable<DateTime> ModifiedOn {
            get { Nullable<DateTime> result; if (GetInterceptor<Nullable<DateTime>>("ModifiedOn", GetModifiedOnImpl, out result)) return result; return GetModifiedOnImpl(); }
            set { if (!SetInterceptor<Nullable<DateTime>>("ModifiedOn", value, SetModifiedOnImpl)) SetModifiedOnImpl(value); }
        }
        private Nullable<DateTime> GetModifiedOnImpl(){
            return (Nullable<DateTime>)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
        }
        private void SetModifiedOnImpl(Nullable<DateTime> value){
            SetColumnValue(ModifiedOnColumn, value);
        }

        /// <summary>
        /// Returns the AccountNoteDataTable.RowVersionColumn DataColumn for accessing column metadata.
        /// </summary>
        [BindingBrowsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public virtual DataColumn RowVersionColumn {
            get { return this.TypedTable.RowVersionColumn; }
        }
    
        /// <summary>
        /// Gets or sets the value in the RowVersion column.
        /// Underlying db column definitions are: DataType: (System.Int32)
        /// </summary>
        [DBDataType(typeof(System.Int32))]
        public virtual Int32 RowVersion {
            get { Int32 result; if (GetInterceptor<Int32>("RowVersion", GetRowVersionImpl, out result)) return result; return GetRowVersionImpl(); }
            set { if (!SetInterceptor<Int32>("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value); }
        }
        private Int32 GetRowVersionImpl(){
            return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false);
        }
        private void SetRowVersionImpl(Int32 value){
            SetColumnValue(RowVersionColumn, value);
        }

        /// <summary>
        /// Exposes the column metadata for referencing columns in a query.
        /// </summary>
        public static readonly EntityColumn ClientNoteIDEntityColumn = new EntityColumn(typeof(AccountNote), "ClientNoteID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Exposes the column metadata for referencing columns in a query.
        /// </summary>
        public static readonly EntityColumn AccountIDEntityColumn = new EntityColumn(typeof(AccountNote), "AccountID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Exposes the column metadata for referencing columns in a query.
        /// </summary>
        public static readonly EntityColumn AccountNoteAlertLevelIDEntityColumn = new EntityColumn(typeof(AccountNote), "AccountNoteAlertLevelID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Exposes the column metadata for referencing columns in a query.
        /// </summary>
        public static readonly EntityColumn SubjectEntityColumn = new EntityColumn(typeof(AccountNote), "Subject", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Exposes the column metadata for referencing columns in a query.
        /// </summary>
        public static readonly EntityColumn ClientNoteEntityColumn = new EntityColumn(typeof(AccountNote), "ClientNote", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Exposes the column metadata for referencing columns in a query.
        /// </summary>
        public static readonly EntityColumn AlertStartDateEntityColumn = new EntityColumn(typeof(AccountNote), "AlertStartDate", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Exposes the column metadata for referencing columns in a query.
        /// </summary>
        public static readonly EntityColumn AlertEndDateEntityColumn = new EntityColumn(typeof(AccountNote), "AlertEndDate", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Exposes the column metadata for referencing columns in a query.
        /// </summary>
        public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(AccountNote), "CreatedBy", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Exposes the column metadata for referencing columns in a query.
        /// </summary>
        public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(AccountNote), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Exposes the column metadata for referencing columns in a query.
        /// </summary>
        public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(AccountNote), "ModifiedBy", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Exposes the column metadata for referencing columns in a query.
        /// </summary>
        public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(AccountNote), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

        /// <summary>
        /// Exposes the column metadata for referencing columns in a query.
        /// </summary>
        public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(AccountNote), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);
    
    }
}
