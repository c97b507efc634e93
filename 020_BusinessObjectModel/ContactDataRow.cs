/*
 * Maps one Contact database row onto typed properties for the business object layer. Each scalar
 * property pairs a DataColumn accessor with a public property. The accessor resolves the column
 * object from the owning ContactDataTable. The property's getter and setter first offer the access
 * to an interceptor, and fall back to a private Impl method only when the interceptor does not
 * take it. The Impl methods read and write the row through GetColumnValue and SetColumnValue. The
 * Account property follows the Account_Contact relation to the parent row and writes that parent's
 * key into the AccountID column.
 */
#region

using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

#endregion

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Abstract base holding the column access for Contact rows. Most public members are virtual, so
  /// a derived row type can replace any of them without touching the table mapping.
  /// </summary>
  [Serializable]
  public abstract class ContactDataRow : CYRETIXBusinessObject, IRdbEntity {

    /// <summary>
    /// Rows are built by the owning table through a DataRowBuilder, which is forwarded to the base
    /// unchanged.
    /// </summary>
    protected ContactDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public ContactDataTable TypedTable => ((ContactDataTable)(Table));

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType()
    {
      return typeof (ContactDataTable);
    }      

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual string SqlWhereClause => "";

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }

    /// <summary>
    /// The attribute names the Account_Contact relation with a parent-direction query, which is the
    /// same relation GetAccountImpl passes to GetParent.
    /// </summary>
    [RelationProperty("Account_Contact", QueryDirection.ParentQuery)]
    public virtual Account Account {
      // When GetInterceptor returns true, its out value is returned as is; otherwise
      // GetAccountImpl runs here. The same lookup is handed to the interceptor as a lambda, so an
      // interceptor can run the default lookup itself.
      get { 
        Account value;
         if (GetInterceptor<Account>("Account",() => (GetAccountImpl()), out value))
            return value;
         return GetAccountImpl();
      }
      // SetInterceptor receives the value and a callback to SetAccountImpl. Only when it returns
      // false does this setter apply the value itself, so after a handled call the column changes
      // only if the interceptor does it, for instance through that callback.
      set { 
        if (!SetInterceptor<Account>("Account", value, x => SetAccountImpl(x))) {
          SetAccountImpl(value);
        }
      }
    }

    /// <summary>
    /// Resolves the parent Account through the Account_Contact relation, using the persistence
    /// manager's default query strategy rather than a strategy chosen by the caller.
    /// </summary>
    private Account GetAccountImpl()
    {
      return GetParent<Account>(EntityRelations.Account_Contact, this.PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Assigning null clears the foreign key with SetNull. Otherwise the three-argument
    /// SetColumnValue receives the parent and its AccountIDColumn, so the key is taken from the
    /// parent's own column instead of being passed as a Guid.
    /// </summary>
    private void SetAccountImpl(Account value) { 
      if (value == null) 
        SetNull(AccountIDColumn); 
      else 
        this.SetColumnValue(AccountIDColumn, value, value.AccountIDColumn); 
      // Raised in both branches, so bindings to Account hear of the change whether the link was
      // set or cleared. SetAccountIDImpl does not raise it itself, so writing AccountID directly
      // signals no Account change from this class.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Account"));
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ContactIDColumn => TypedTable.ContactIDColumn;

    [DBDataType(typeof(Guid))]
    public virtual Guid ContactID {
      get { 
        Guid value;
         if (GetInterceptor<Guid>("ContactID",() => (GetContactIDImpl()), out value))
            return value;
         return GetContactIDImpl();
      }
    }

    private Guid GetContactIDImpl()  {
           // Passes false as the third argument. Across this class, the columns passing true here
           // are exactly those whose EntityColumn has its first flag set.
           return (Guid)this.GetColumnValue(ContactIDColumn, typeof(Guid), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn AccountIDColumn => TypedTable.AccountIDColumn;

    [DBDataType(typeof(Guid))]
    public virtual Guid AccountID {
      get { 
        Guid value;
         // Same intercept-then-fallback pattern as Account, with the Impl methods working on the
         // raw Guid.
         if (GetInterceptor<Guid>("AccountID",() => (GetAccountIDImpl()), out value))
            return value;
         return GetAccountIDImpl();
      }
      set { 
        if (!SetInterceptor<Guid>("AccountID", value, x => SetAccountIDImpl(x))) {
          SetAccountIDImpl(value);
        }
      }
    }

    private Guid GetAccountIDImpl()  {
           return (Guid)this.GetColumnValue(AccountIDColumn, typeof(Guid), false);
    }

    private void SetAccountIDImpl(Guid value) {
      // Unlike SetAccountImpl, this takes the Guid as given and raises no PropertyChanged of its
      // own.
      SetColumnValue(AccountIDColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn TitleColumn => TypedTable.TitleColumn;

    /// <summary>
    /// The limit of 10 sits on the property as an attribute; the setter below does not check the
    /// length itself.
    /// </summary>
    [MaxTextLength(10)]
    [DBDataType(typeof(string))]
    public virtual string Title {
      get { 
        string value;
         if (GetInterceptor<string>("Title",() => (GetTitleImpl()), out value))
            return value;
         return GetTitleImpl();
      }
      set { 
        if (!SetInterceptor<string>("Title", value, x => SetTitleImpl(x))) {
          SetTitleImpl(value);
        }
      }
    }

    private string GetTitleImpl()  {
           // Passes true like the other text columns except LastName; a null returned by
           // GetColumnValue casts to a null string.
           return (string)this.GetColumnValue(TitleColumn, typeof(string), true);
    }

    private void SetTitleImpl(string value) {
      SetColumnValue(TitleColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn FirstNameColumn => TypedTable.FirstNameColumn;

    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual string FirstName {
      get { 
        string value;
         if (GetInterceptor<string>("FirstName",() => (GetFirstNameImpl()), out value))
            return value;
         return GetFirstNameImpl();
      }
      set { 
        if (!SetInterceptor<string>("FirstName", value, x => SetFirstNameImpl(x))) {
          SetFirstNameImpl(value);
        }
      }
    }

    private string GetFirstNameImpl()  {
           return (string)this.GetColumnValue(FirstNameColumn, typeof(string), true);
    }

    private void SetFirstNameImpl(string value) {
      SetColumnValue(FirstNameColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn LastNameColumn => TypedTable.LastNameColumn;

    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual string LastName {
      get { 
        string value;
         if (GetInterceptor<string>("LastName",() => (GetLastNameImpl()), out value))
            return value;
         return GetLastNameImpl();
      }
      set { 
        if (!SetInterceptor<string>("LastName", value, x => SetLastNameImpl(x))) {
          SetLastNameImpl(value);
        }
      }
    }

    private string GetLastNameImpl()  {
           // LastName is the one text column passing false, both here and in LastNameEntityColumn.
           return (string)this.GetColumnValue(LastNameColumn, typeof(string), false);
    }

    private void SetLastNameImpl(string value) {
      SetColumnValue(LastNameColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn TelephoneColumn => TypedTable.TelephoneColumn;

    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual string Telephone {
      get { 
        string value;
         if (GetInterceptor<string>("Telephone",() => (GetTelephoneImpl()), out value))
            return value;
         return GetTelephoneImpl();
      }
      set { 
        if (!SetInterceptor<string>("Telephone", value, x => SetTelephoneImpl(x))) {
          SetTelephoneImpl(value);
        }
      }
    }

    private string GetTelephoneImpl()  {
           return (string)this.GetColumnValue(TelephoneColumn, typeof(string), true);
    }

    private void SetTelephoneImpl(string value) {
      SetColumnValue(TelephoneColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn FaxColumn => TypedTable.FaxColumn;

    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual string Fax {
      get { 
        string value;
         if (GetInterceptor<string>("Fax",() => (GetFaxImpl()), out value))
            return value;
         return GetFaxImpl();
      }
      set { 
        if (!SetInterceptor<string>("Fax", value, x => SetFaxImpl(x))) {
          SetFaxImpl(value);
        }
      }
    }

    private string GetFaxImpl()  {
           return (string)this.GetColumnValue(FaxColumn, typeof(string), true);
    }

    private void SetFaxImpl(string value) {
      SetColumnValue(FaxColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn MobileColumn => TypedTable.MobileColumn;

    [MaxTextLength(50)]
    [DBDataType(typeof(string))]
    public virtual string Mobile {
      get { 
        string value;
         if (GetInterceptor<string>("Mobile",() => (GetMobileImpl()), out value))
            return value;
         return GetMobileImpl();
      }
      set { 
        if (!SetInterceptor<string>("Mobile", value, x => SetMobileImpl(x))) {
          SetMobileImpl(value);
        }
      }
    }

    private string GetMobileImpl()  {
           return (string)this.GetColumnValue(MobileColumn, typeof(string), true);
    }

    private void SetMobileImpl(string value) {
      SetColumnValue(MobileColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn EmailColumn => TypedTable.EmailColumn;

    [MaxTextLength(100)]
    [DBDataType(typeof(string))]
    public virtual string Email {
      get { 
        string value;
         if (GetInterceptor<string>("Email",() => (GetEmailImpl()), out value))
            return value;
         return GetEmailImpl();
      }
      set { 
        if (!SetInterceptor<string>("Email", value, x => SetEmailImpl(x))) {
          SetEmailImpl(value);
        }
      }
    }

    private string GetEmailImpl()  {
           return (string)this.GetColumnValue(EmailColumn, typeof(string), true);
    }

    private void SetEmailImpl(string value) {
      SetColumnValue(EmailColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn PositionColumn => TypedTable.PositionColumn;

    [MaxTextLength(100)]
    [DBDataType(typeof(string))]
    public virtual string Position {
      get { 
        string value;
         if (GetInterceptor<string>("Position",() => (GetPositionImpl()), out value))
            return value;
         return GetPositionImpl();
      }
      set { 
        if (!SetInterceptor<string>("Position", value, x => SetPositionImpl(x))) {
          SetPositionImpl(value);
        }
      }
    }

    private string GetPositionImpl()  {
           return (string)this.GetColumnValue(PositionColumn, typeof(string), true);
    }

    private void SetPositionImpl(string value) {
      SetColumnValue(PositionColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn NotesColumn => TypedTable.NotesColumn;

    [MaxTextLength(1073741823)]
    [DBDataType(typeof(string))]
    public virtual string Notes {
      get { 
        string value;
         if (GetInterceptor<string>("Notes",() => (GetNotesImpl()), out value))
            return value;
         return GetNotesImpl();
      }
      set { 
        if (!SetInterceptor<string>("Notes", value, x => SetNotesImpl(x))) {
          SetNotesImpl(value);
        }
      }
    }

    private string GetNotesImpl()  {
           return (string)this.GetColumnValue(NotesColumn, typeof(string), true);
    }

    private void SetNotesImpl(string value) {
      SetColumnValue(NotesColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn IsPrimaryContactColumn => TypedTable.IsPrimaryContactColumn;

    /// <summary>
    /// Stored as a plain bool, with false passed to GetColumnValue and a non-nullable EntityColumn.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool IsPrimaryContact {
      get { 
        bool value;
         if (GetInterceptor<bool>("IsPrimaryContact",() => (GetIsPrimaryContactImpl()), out value))
            return value;
         return GetIsPrimaryContactImpl();
      }
      set { 
        if (!SetInterceptor<bool>("IsPrimaryContact", value, x => SetIsPrimaryContactImpl(x))) {
          SetIsPrimaryContactImpl(value);
        }
      }
    }

    private bool GetIsPrimaryContactImpl()  {
           // The cast unboxes to bool, so the value read back has to be a boxed bool.
           return (bool)this.GetColumnValue(IsPrimaryContactColumn, typeof(bool), false);
    }

    private void SetIsPrimaryContactImpl(bool value) {
      SetColumnValue(IsPrimaryContactColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedByColumn => TypedTable.CreatedByColumn;

    /// <summary>
    /// CreatedBy and CreatedOn are non-nullable in type, in the GetColumnValue flag and in their
    /// EntityColumn, whereas the ModifiedBy and ModifiedOn pair is nullable in all three.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid CreatedBy {
      get { 
        Guid value;
         if (GetInterceptor<Guid>("CreatedBy",() => (GetCreatedByImpl()), out value))
            return value;
         return GetCreatedByImpl();
      }
      set { 
        if (!SetInterceptor<Guid>("CreatedBy", value, x => SetCreatedByImpl(x))) {
          SetCreatedByImpl(value);
        }
      }
    }

    private Guid GetCreatedByImpl()  {
           return (Guid)this.GetColumnValue(CreatedByColumn, typeof(Guid), false);
    }

    private void SetCreatedByImpl(Guid value) {
      SetColumnValue(CreatedByColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn CreatedOnColumn => TypedTable.CreatedOnColumn;

    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      get { 
        DateTime value;
         if (GetInterceptor<DateTime>("CreatedOn",() => (GetCreatedOnImpl()), out value))
            return value;
         return GetCreatedOnImpl();
      }
      set { 
        if (!SetInterceptor<DateTime>("CreatedOn", value, x => SetCreatedOnImpl(x))) {
          SetCreatedOnImpl(value);
        }
      }
    }

    private DateTime GetCreatedOnImpl()  {
           return (DateTime)this.GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
    }

    private void SetCreatedOnImpl(DateTime value) {
      SetColumnValue(CreatedOnColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ModifiedByColumn => TypedTable.ModifiedByColumn;

    [DBDataType(typeof(Guid))]
    public virtual Guid? ModifiedBy {
      get { 
        Guid? value;
         if (GetInterceptor<Guid?>("ModifiedBy",() => (GetModifiedByImpl()), out value))
            return value;
         return GetModifiedByImpl();
      }
      set { 
        if (!SetInterceptor<Guid?>("ModifiedBy", value, x => SetModifiedByImpl(x))) {
          SetModifiedByImpl(value);
        }
      }
    }

    private Guid? GetModifiedByImpl()  {
           // The requested type is Guid, not Guid?; the cast to Guid? accepts either a boxed Guid
           // or null.
           return (Guid?)this.GetColumnValue(ModifiedByColumn, typeof(Guid), true);
    }

    private void SetModifiedByImpl(Guid? value) {
      // A null value goes straight to SetColumnValue; this path makes no SetNull call, unlike
      // SetAccountImpl.
      SetColumnValue(ModifiedByColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ModifiedOnColumn => TypedTable.ModifiedOnColumn;

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      get { 
        DateTime? value;
         if (GetInterceptor<DateTime?>("ModifiedOn",() => (GetModifiedOnImpl()), out value))
            return value;
         return GetModifiedOnImpl();
      }
      set { 
        if (!SetInterceptor<DateTime?>("ModifiedOn", value, x => SetModifiedOnImpl(x))) {
          SetModifiedOnImpl(value);
        }
      }
    }

    private DateTime? GetModifiedOnImpl()  {
           // Same pattern as ModifiedBy: DateTime is requested and cast to DateTime?, so a missing
           // value comes back as null.
           return (DateTime?)this.GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
    }

    private void SetModifiedOnImpl(DateTime? value) {
      SetColumnValue(ModifiedOnColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn => TypedTable.RowVersionColumn;

    /// <summary>
    /// Read and written like any other int column; apart from its public setter, this class never
    /// changes it.
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get { 
        int value;
         if (GetInterceptor<int>("RowVersion",() => (GetRowVersionImpl()), out value))
            return value;
         return GetRowVersionImpl();
      }
      set { 
        if (!SetInterceptor<int>("RowVersion", value, x => SetRowVersionImpl(x))) {
          SetRowVersionImpl(value);
        }
      }
    }

    private int GetRowVersionImpl()  {
           // Unboxed as int with false passed, so a value must be present.
           return (int)this.GetColumnValue(RowVersionColumn, typeof(int), false);
    }

    private void SetRowVersionImpl(int value) {
      SetColumnValue(RowVersionColumn, value);
    }

    /// <summary>
    /// Each descriptor names the Contact type rather than this abstract class, together with the
    /// column name, CLR type and three flags. The first flag matches the third argument given to
    /// GetColumnValue for the same column, and the second flag is set only for ContactID.
    /// </summary>
    public static readonly EntityColumn ContactIDEntityColumn = new EntityColumn(typeof(Contact), "ContactID", typeof(Guid), false, true, false);
    public static readonly EntityColumn AccountIDEntityColumn = new EntityColumn(typeof(Contact), "AccountID", typeof(Guid), false, false, false);
    public static readonly EntityColumn TitleEntityColumn = new EntityColumn(typeof(Contact), "Title", typeof(string), true, false, false);
    public static readonly EntityColumn FirstNameEntityColumn = new EntityColumn(typeof(Contact), "FirstName", typeof(string), true, false, false);
    public static readonly EntityColumn LastNameEntityColumn = new EntityColumn(typeof(Contact), "LastName", typeof(string), false, false, false);
    public static readonly EntityColumn TelephoneEntityColumn = new EntityColumn(typeof(Contact), "Telephone", typeof(string), true, false, false);
    public static readonly EntityColumn FaxEntityColumn = new EntityColumn(typeof(Contact), "Fax", typeof(string), true, false, false);
    public static readonly EntityColumn MobileEntityColumn = new EntityColumn(typeof(Contact), "Mobile", typeof(string), true, false, false);
    public static readonly EntityColumn EmailEntityColumn = new EntityColumn(typeof(Contact), "Email", typeof(string), true, false, false);
    public static readonly EntityColumn PositionEntityColumn = new EntityColumn(typeof(Contact), "Position", typeof(string), true, false, false);
    public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(Contact), "Notes", typeof(string), true, false, false);
    public static readonly EntityColumn IsPrimaryContactEntityColumn = new EntityColumn(typeof(Contact), "IsPrimaryContact", typeof(bool), false, false, false);
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Contact), "CreatedBy", typeof(Guid), false, false, false);
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Contact), "CreatedOn", typeof(DateTime), false, false, false);
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Contact), "ModifiedBy", typeof(Guid), true, false, false);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Contact), "ModifiedOn", typeof(DateTime), true, false, false);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Contact), "RowVersion", typeof(int), false, false, false);

  }
}
