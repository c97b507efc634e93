// Written for 202: the generated pieces of the EuCustomsOffice entity that the first commit lacks (EuCustomsOfficeDataRow), in the form of the
// generated entities beside them; the DataRow holds the columns its DataTable in this part names, typed as 020's EuCustomsOfficeDataRow types them.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The columns of the <see cref="EuCustomsOffice"/> entity.</summary>
  [Serializable]
  public abstract class EuCustomsOfficeDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Passes the DataRowBuilder straight to the base constructor and does nothing else.
    /// DataRowBuilder has no public constructor, so the builder comes from the DataTable that is
    /// creating the row. Because the class is abstract, the row is always an instance of a derived
    /// type.
    /// </summary>
    protected EuCustomsOfficeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts the base Table to EuCustomsOfficeDataTable on every read. The new modifier hides the
    /// base member of the same name, so code that holds this row as its base type gets the base
    /// version instead. A row held by a different table type makes the cast throw
    /// InvalidCastException. If Table were null, this would return null, and every column property
    /// below would then fail with NullReferenceException.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new EuCustomsOfficeDataTable TypedTable { get { return (EuCustomsOfficeDataTable)Table; } }

    /// <summary>
    /// Being static, the new modifier hides the base method only for calls written against this
    /// type. Calls made through the base type name still reach the base method, because static
    /// members are not dispatched virtually.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(EuCustomsOfficeDataTable); }

    /// <summary>
    /// Static metadata for the EuCustomsOfficeID column, built once when the type is initialised
    /// and shared by every row. The arguments are the entity type, the column name (spelled as the
    /// property), the value type, three flags and the access kind. Throughout this class the first
    /// flag matches the property's nullability. The second flag is true only here, on the one
    /// property below without a setter. The third flag is false on every column. When a column
    /// changes type, keep the value type the same here, in DBDataType and in the GetColumnValue
    /// call.
    /// </summary>
    public static readonly EntityColumn EuCustomsOfficeIDEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "EuCustomsOfficeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Looks the DataColumn up through TypedTable on each access rather than caching it, so it
    /// belongs to whichever table holds the row at that moment. The value property below reads
    /// through this virtual property, so an override in a derived row changes both.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EuCustomsOfficeIDColumn { get { return TypedTable.EuCustomsOfficeIDColumn; } }

    /// <summary>
    /// Get-only, so this class offers no typed way to assign the key. Every other column property
    /// here has a setter.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid EuCustomsOfficeID {
      // Passes false for nullability and unboxes straight to Guid. If GetColumnValue returned null
      // for this column, the unboxing cast would throw NullReferenceException rather than yield an
      // empty Guid.
      get { return (Guid)GetColumnValue(EuCustomsOfficeIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// The first flag is true here, matching the Guid? property below. On the key column it is
    /// false, for a Guid read as always present.
    /// </summary>
    public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "CountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryIDColumn { get { return TypedTable.CountryIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? CountryID {
      // The type argument names the underlying Guid, while the third argument, true, carries the
      // nullability. The cast to Guid? turns a null result into a null property value and a boxed
      // Guid into a value. For example, a null result gives CountryID.HasValue == false.
      get { return (Guid?)GetColumnValue(CountryIDColumn, typeof(Guid), true); }
      // Hands the Guid? on unchanged, null included, and leaves conversion to the stored form to
      // SetColumnValue.
      set { SetColumnValue(CountryIDColumn, value); }
    }

    /// <summary>
    /// For string columns the C# type cannot show nullability, so the flags are the only record of
    /// it. This column and the next three (MainOfficeReference, HigherAuthorityReference and Name)
    /// pass false. The address and contact strings from Street1 onward pass true.
    /// </summary>
    public static readonly EntityColumn CustomsOfficeReferenceEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "CustomsOfficeReference", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsOfficeReferenceColumn { get { return TypedTable.CustomsOfficeReferenceColumn; } }

    [DBDataType(typeof(string))]
    public virtual string CustomsOfficeReference {
      // Casting null to string is legal, so unlike the value-type getters this one cannot throw on
      // a missing value. Only the false argument tells it apart from Street1's getter.
      get { return (string)GetColumnValue(CustomsOfficeReferenceColumn, typeof(string), false); }
      set { SetColumnValue(CustomsOfficeReferenceColumn, value); }
    }

    public static readonly EntityColumn MainOfficeReferenceEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "MainOfficeReference", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MainOfficeReferenceColumn { get { return TypedTable.MainOfficeReferenceColumn; } }

    [DBDataType(typeof(string))]
    public virtual string MainOfficeReference {
      get { return (string)GetColumnValue(MainOfficeReferenceColumn, typeof(string), false); }
      set { SetColumnValue(MainOfficeReferenceColumn, value); }
    }

    public static readonly EntityColumn HigherAuthorityReferenceEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "HigherAuthorityReference", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn HigherAuthorityReferenceColumn { get { return TypedTable.HigherAuthorityReferenceColumn; } }

    [DBDataType(typeof(string))]
    public virtual string HigherAuthorityReference {
      get { return (string)GetColumnValue(HigherAuthorityReferenceColumn, typeof(string), false); }
      set { SetColumnValue(HigherAuthorityReferenceColumn, value); }
    }

    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn { get { return TypedTable.NameColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Name {
      get { return (string)GetColumnValue(NameColumn, typeof(string), false); }
      set { SetColumnValue(NameColumn, value); }
    }

    /// <summary>
    /// Street1, Street2 and Street3 are three separate nullable columns, each with its own
    /// metadata, DataColumn and property. No code here combines them.
    /// </summary>
    public static readonly EntityColumn Street1EntityColumn = new EntityColumn(typeof(EuCustomsOffice), "Street1", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street1Column { get { return TypedTable.Street1Column; } }

    [DBDataType(typeof(string))]
    public virtual string Street1 {
      get { return (string)GetColumnValue(Street1Column, typeof(string), true); }
      set { SetColumnValue(Street1Column, value); }
    }

    public static readonly EntityColumn Street2EntityColumn = new EntityColumn(typeof(EuCustomsOffice), "Street2", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street2Column { get { return TypedTable.Street2Column; } }

    [DBDataType(typeof(string))]
    public virtual string Street2 {
      get { return (string)GetColumnValue(Street2Column, typeof(string), true); }
      set { SetColumnValue(Street2Column, value); }
    }

    public static readonly EntityColumn Street3EntityColumn = new EntityColumn(typeof(EuCustomsOffice), "Street3", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street3Column { get { return TypedTable.Street3Column; } }

    [DBDataType(typeof(string))]
    public virtual string Street3 {
      get { return (string)GetColumnValue(Street3Column, typeof(string), true); }
      set { SetColumnValue(Street3Column, value); }
    }

    public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "City", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CityColumn { get { return TypedTable.CityColumn; } }

    [DBDataType(typeof(string))]
    public virtual string City {
      get { return (string)GetColumnValue(CityColumn, typeof(string), true); }
      set { SetColumnValue(CityColumn, value); }
    }

    public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "State", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StateColumn { get { return TypedTable.StateColumn; } }

    [DBDataType(typeof(string))]
    public virtual string State {
      get { return (string)GetColumnValue(StateColumn, typeof(string), true); }
      set { SetColumnValue(StateColumn, value); }
    }

    public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "PostCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PostCodeColumn { get { return TypedTable.PostCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string PostCode {
      get { return (string)GetColumnValue(PostCodeColumn, typeof(string), true); }
      set { SetColumnValue(PostCodeColumn, value); }
    }

    public static readonly EntityColumn TelephoneNumberEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "TelephoneNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TelephoneNumberColumn { get { return TypedTable.TelephoneNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string TelephoneNumber {
      get { return (string)GetColumnValue(TelephoneNumberColumn, typeof(string), true); }
      set { SetColumnValue(TelephoneNumberColumn, value); }
    }

    public static readonly EntityColumn FaxNumberEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "FaxNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FaxNumberColumn { get { return TypedTable.FaxNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string FaxNumber {
      get { return (string)GetColumnValue(FaxNumberColumn, typeof(string), true); }
      set { SetColumnValue(FaxNumberColumn, value); }
    }

    public static readonly EntityColumn EmailAddressEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "EmailAddress", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EmailAddressColumn { get { return TypedTable.EmailAddressColumn; } }

    [DBDataType(typeof(string))]
    public virtual string EmailAddress {
      get { return (string)GetColumnValue(EmailAddressColumn, typeof(string), true); }
      set { SetColumnValue(EmailAddressColumn, value); }
    }

    public static readonly EntityColumn ValidFromEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "ValidFrom", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ValidFromColumn { get { return TypedTable.ValidFromColumn; } }

    /// <summary>
    /// ValidFrom and NctsEntryDate follow the CountryID pattern with DateTime in place of Guid: a
    /// true nullable flag, a DateTime type argument and a cast to DateTime?.
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ValidFrom {
      get { return (DateTime?)GetColumnValue(ValidFromColumn, typeof(DateTime), true); }
      set { SetColumnValue(ValidFromColumn, value); }
    }

    public static readonly EntityColumn NctsEntryDateEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "NctsEntryDate", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsEntryDateColumn { get { return TypedTable.NctsEntryDateColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? NctsEntryDate {
      get { return (DateTime?)GetColumnValue(NctsEntryDateColumn, typeof(DateTime), true); }
      set { SetColumnValue(NctsEntryDateColumn, value); }
    }

    /// <summary>
    /// CreatedOn and CreatedBy are non-nullable, unlike ModifiedOn and ModifiedBy further down,
    /// which pass true and expose DateTime? and Guid?. The getters for the creation pair therefore
    /// unbox directly and expect a value to be present.
    /// </summary>
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.CreatedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      get { return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false); }
      set { SetColumnValue(CreatedOnColumn, value); }
    }

    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "CreatedBy", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.CreatedByColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid CreatedBy {
      get { return (Guid)GetColumnValue(CreatedByColumn, typeof(Guid), false); }
      set { SetColumnValue(CreatedByColumn, value); }
    }

    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      get { return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "ModifiedBy", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.ModifiedByColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? ModifiedBy {
      get { return (Guid?)GetColumnValue(ModifiedByColumn, typeof(Guid), true); }
      set { SetColumnValue(ModifiedByColumn, value); }
    }

    /// <summary>
    /// An int column with the nullable flag false and a public setter, so RowVersion can be
    /// assigned from outside like any other column. The class itself never changes it.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "IsActive", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn { get { return TypedTable.IsActiveColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsActive {
      // Unboxes to bool with the nullable flag false, the same pattern as RowVersion. To add a
      // column after this one, write a new static EntityColumn field, a DataColumn property that
      // reads TypedTable, and a typed value property. EuCustomsOfficeDataTable must also expose
      // the matching column, or the DataColumn property will not compile.
      get { return (bool)GetColumnValue(IsActiveColumn, typeof(bool), false); }
      set { SetColumnValue(IsActiveColumn, value); }
    }
  }
}
