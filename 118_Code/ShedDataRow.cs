// Written for 118: the generated DataRow of the Shed entity, which the first commit lacks (Shed and ShedDataTable are in
// ShedBusinessObject.cs), in the form of the generated entities beside it; the columns are those of ShedDataTable.
namespace CYRETIX.Sequoia.DataProviders.Quanebex.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The columns of the <see cref="Shed"/> entity.</summary>
  [Serializable]
  public abstract class ShedDataRow : QuanebexBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Protected because the class is abstract. Rows are built by their DataTable, which supplies
    /// the DataRowBuilder; it is passed unchanged to the base row.
    /// </summary>
    protected ShedDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the inherited member with a typed view of the owning table. The cast throws
    /// InvalidCastException if the row sits in any table other than a ShedDataTable. Every
    /// XxxColumn property below reads through it, so each column lookup depends on that cast.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ShedDataTable TypedTable { get { return (ShedDataTable)Table; } }

    /// <summary>
    /// Static, so callers can learn the matching table type without an instance. It names the same
    /// type that TypedTable casts to.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() { return typeof(ShedDataTable); }

    /// <summary>
    /// Describes ShedID for the persistence layer: owner type, column name, CLR type, three flags
    /// and access. In this class the first flag matches whether the getter asks GetColumnValue for
    /// a nullable value. The second flag is set only here, on the one column that has no setter.
    /// </summary>
    public static readonly EntityColumn ShedIDEntityColumn = new EntityColumn(typeof(Shed), "ShedID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Each XxxColumn property returns the DataColumn of the same name from TypedTable, and the
    /// typed getters and setters pass it to GetColumnValue and SetColumnValue. Being virtual, a
    /// subclass can redirect a column without changing the typed accessors that use it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ShedIDColumn { get { return TypedTable.ShedIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid ShedID {
      // Read-only: there is no setter, so ShedID can't be changed through this class. The false
      // flag and the unboxing cast to Guid expect a stored Guid; a null from GetColumnValue would
      // make the cast throw NullReferenceException.
      get { return (Guid)GetColumnValue(ShedIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// The first flag is true here, matching the Guid? property below. The second flag is false, as
    /// on every column but ShedID.
    /// </summary>
    public static readonly EntityColumn UnLocationIDEntityColumn = new EntityColumn(typeof(Shed), "UnLocationID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UnLocationIDColumn { get { return TypedTable.UnLocationIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? UnLocationID {
      // Asks for the underlying type Guid with the nullable flag true. The cast to Guid? turns a
      // boxed Guid into a value, and turns a null result into a Guid? with no value.
      get { return (Guid?)GetColumnValue(UnLocationIDColumn, typeof(Guid), true); }
      // A Guid? with no value boxes to null, so clearing UnLocationID hands SetColumnValue a null
      // reference. A set value arrives boxed as a plain Guid.
      set { SetColumnValue(UnLocationIDColumn, value); }
    }

    /// <summary>
    /// CountryID follows the UnLocationID pattern exactly: a nullable descriptor, a Guid? accessor,
    /// and the underlying type Guid passed to GetColumnValue.
    /// </summary>
    public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(Shed), "CountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryIDColumn { get { return TypedTable.CountryIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? CountryID {
      get { return (Guid?)GetColumnValue(CountryIDColumn, typeof(Guid), true); }
      set { SetColumnValue(CountryIDColumn, value); }
    }

    /// <summary>
    /// Code is the only string column whose first flag is false; every other string column here has
    /// it true.
    /// </summary>
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(Shed), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn { get { return TypedTable.CodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Code {
      // Passes false to match the descriptor. A string cast succeeds on null, so unlike the
      // value-type getters this one does not throw if GetColumnValue returns null.
      get { return (string)GetColumnValue(CodeColumn, typeof(string), false); }
      set { SetColumnValue(CodeColumn, value); }
    }

    /// <summary>
    /// From Name through Notes, each text column repeats one pattern: a descriptor with the first
    /// flag true, a DataColumn lookup, and a string property read with the nullable flag true.
    /// </summary>
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Shed), "Name", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn { get { return TypedTable.NameColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Name {
      // Read with true and cast to string, so a null from GetColumnValue passes through as null.
      get { return (string)GetColumnValue(NameColumn, typeof(string), true); }
      set { SetColumnValue(NameColumn, value); }
    }

    public static readonly EntityColumn EmailEntityColumn = new EntityColumn(typeof(Shed), "Email", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EmailColumn { get { return TypedTable.EmailColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Email {
      get { return (string)GetColumnValue(EmailColumn, typeof(string), true); }
      set { SetColumnValue(EmailColumn, value); }
    }

    public static readonly EntityColumn ShedLocationEntityColumn = new EntityColumn(typeof(Shed), "ShedLocation", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ShedLocationColumn { get { return TypedTable.ShedLocationColumn; } }

    [DBDataType(typeof(string))]
    public virtual string ShedLocation {
      get { return (string)GetColumnValue(ShedLocationColumn, typeof(string), true); }
      set { SetColumnValue(ShedLocationColumn, value); }
    }

    /// <summary>
    /// Street1, Street2 and Street3 are three separate optional columns, each with its own
    /// descriptor and accessor.
    /// </summary>
    public static readonly EntityColumn Street1EntityColumn = new EntityColumn(typeof(Shed), "Street1", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street1Column { get { return TypedTable.Street1Column; } }

    [DBDataType(typeof(string))]
    public virtual string Street1 {
      get { return (string)GetColumnValue(Street1Column, typeof(string), true); }
      set { SetColumnValue(Street1Column, value); }
    }

    public static readonly EntityColumn Street2EntityColumn = new EntityColumn(typeof(Shed), "Street2", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street2Column { get { return TypedTable.Street2Column; } }

    [DBDataType(typeof(string))]
    public virtual string Street2 {
      get { return (string)GetColumnValue(Street2Column, typeof(string), true); }
      set { SetColumnValue(Street2Column, value); }
    }

    public static readonly EntityColumn Street3EntityColumn = new EntityColumn(typeof(Shed), "Street3", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street3Column { get { return TypedTable.Street3Column; } }

    [DBDataType(typeof(string))]
    public virtual string Street3 {
      get { return (string)GetColumnValue(Street3Column, typeof(string), true); }
      set { SetColumnValue(Street3Column, value); }
    }

    public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(Shed), "City", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CityColumn { get { return TypedTable.CityColumn; } }

    [DBDataType(typeof(string))]
    public virtual string City {
      get { return (string)GetColumnValue(CityColumn, typeof(string), true); }
      set { SetColumnValue(CityColumn, value); }
    }

    public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(Shed), "State", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StateColumn { get { return TypedTable.StateColumn; } }

    [DBDataType(typeof(string))]
    public virtual string State {
      get { return (string)GetColumnValue(StateColumn, typeof(string), true); }
      set { SetColumnValue(StateColumn, value); }
    }

    public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(Shed), "PostCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PostCodeColumn { get { return TypedTable.PostCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string PostCode {
      get { return (string)GetColumnValue(PostCodeColumn, typeof(string), true); }
      set { SetColumnValue(PostCodeColumn, value); }
    }

    public static readonly EntityColumn TelephoneEntityColumn = new EntityColumn(typeof(Shed), "Telephone", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TelephoneColumn { get { return TypedTable.TelephoneColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Telephone {
      get { return (string)GetColumnValue(TelephoneColumn, typeof(string), true); }
      set { SetColumnValue(TelephoneColumn, value); }
    }

    public static readonly EntityColumn FaxEntityColumn = new EntityColumn(typeof(Shed), "Fax", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FaxColumn { get { return TypedTable.FaxColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Fax {
      get { return (string)GetColumnValue(FaxColumn, typeof(string), true); }
      set { SetColumnValue(FaxColumn, value); }
    }

    public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(Shed), "Notes", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NotesColumn { get { return TypedTable.NotesColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Notes {
      get { return (string)GetColumnValue(NotesColumn, typeof(string), true); }
      set { SetColumnValue(NotesColumn, value); }
    }

    /// <summary>
    /// IsActive is a non-nullable bool in both the descriptor and the property.
    /// </summary>
    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(Shed), "IsActive", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn { get { return TypedTable.IsActiveColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsActive {
      // Unboxing cast to bool: the getter expects a stored bool, and a null result would throw
      // NullReferenceException.
      get { return (bool)GetColumnValue(IsActiveColumn, typeof(bool), false); }
      set { SetColumnValue(IsActiveColumn, value); }
    }

    /// <summary>
    /// CreatedOn has its first flag false while ModifiedOn below has it true. So only CreatedOn is
    /// exposed as a plain DateTime, and ModifiedOn can hold no value.
    /// </summary>
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Shed), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.CreatedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      // Cast to DateTime, not DateTime?, so this getter expects a stored value. Compare
      // ModifiedOn, which passes true and casts to DateTime?.
      get { return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false); }
      set { SetColumnValue(CreatedOnColumn, value); }
    }

    /// <summary>
    /// CreatedBy is nullable though CreatedOn is not, so a row can have a creation time with no
    /// creator id.
    /// </summary>
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Shed), "CreatedBy", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.CreatedByColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? CreatedBy {
      // Same nullable-Guid read as UnLocationID: typeof(Guid) with true, then a cast to Guid?.
      get { return (Guid?)GetColumnValue(CreatedByColumn, typeof(Guid), true); }
      set { SetColumnValue(CreatedByColumn, value); }
    }

    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Shed), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      // Example: if GetColumnValue returns null, the cast yields a DateTime? whose HasValue is
      // false.
      get { return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Shed), "ModifiedBy", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.ModifiedByColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? ModifiedBy {
      // ModifiedBy pairs with ModifiedOn; both are optional in their descriptors and properties.
      get { return (Guid?)GetColumnValue(ModifiedByColumn, typeof(Guid), true); }
      set { SetColumnValue(ModifiedByColumn, value); }
    }

    /// <summary>
    /// RowVersion is a non-nullable int with ReadWrite access. Like the other columns except
    /// ShedID, it has a public setter.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Shed), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      // Unboxing cast to int; the getter expects an int to be stored for every row.
      get { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
      // Writes the given int through SetColumnValue; nothing in this class checks or increments
      // it.
      set { SetColumnValue(RowVersionColumn, value); }
    }

  }
}
