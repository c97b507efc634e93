// Written for the build: the first commit holds no generated EuCustomsOfficeDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Abstract base for the customs-office row, built the same way as the warehouse-location row: a
  /// DataColumn accessor and a typed property per column, a parent relation to Country, then static
  /// EntityColumn descriptors. Each column name is spelled here, in the descriptor list and in
  /// EuCustomsOfficeDataTable, so a rename must touch all three. The sealed EuCustomsOffice at the
  /// end of the file is the concrete row the table creates.
  /// </summary>
  [Serializable]
  public abstract class EuCustomsOfficeDataRow : CyretixBusinessObject, IRdbEntity {
    /// <summary>
    /// DataRowBuilder has no public constructor, so this runs when
    /// EuCustomsOfficeDataTable.NewRowFromBuilder builds an EuCustomsOffice, not from user code
    /// directly.
    /// </summary>
    protected EuCustomsOfficeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts the owning table. A row held by a table that is not an EuCustomsOfficeDataTable makes
    /// every column accessor below throw InvalidCastException through this cast.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new EuCustomsOfficeDataTable TypedTable { get { return (EuCustomsOfficeDataTable)this.Table; } }

    /// <summary>
    /// Static and marked new, it hides the base member, so the result depends on the class named at
    /// the call rather than on a row's runtime type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(EuCustomsOfficeDataTable); }

    /// <summary>
    /// Looked up by name on each access with the one-argument GetColumn, while the table's matching
    /// property passes true as a second argument.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EuCustomsOfficeIDColumn { get { return TypedTable.GetColumn("EuCustomsOfficeID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid EuCustomsOfficeID {
      // Casting to a non-nullable Guid means a null from GetColumnValue would throw on unboxing,
      // so reading relies on the column holding a value. The same holds for CreatedOn, CreatedBy,
      // RowVersion and IsActive.
      get { return (System.Guid)GetColumnValue(EuCustomsOfficeIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(EuCustomsOfficeIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryIDColumn { get { return TypedTable.GetColumn("CountryID"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? CountryID {
      // Read as Guid? with true as the third argument, unlike the required Guid columns. The
      // Country setter below writes null into this column when the country is cleared, which the
      // nullable type admits.
      get { return (System.Guid?)GetColumnValue(CountryIDColumn, typeof(System.Guid), true); }
      set { SetColumnValue(CountryIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsOfficeReferenceColumn { get { return TypedTable.GetColumn("CustomsOfficeReference"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String CustomsOfficeReference {
      // CustomsOfficeReference, MainOfficeReference, HigherAuthorityReference and Name pass false
      // as the third argument, while the address and contact strings below pass true. All of them
      // are strings, so the flag follows the fourth argument of each matching EntityColumn, not
      // the CLR type.
      get { return (System.String)GetColumnValue(CustomsOfficeReferenceColumn, typeof(System.String), false); }
      set { SetColumnValue(CustomsOfficeReferenceColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn MainOfficeReferenceColumn { get { return TypedTable.GetColumn("MainOfficeReference"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String MainOfficeReference {
      // MainOfficeReference and HigherAuthorityReference are plain strings. No relation in this
      // class resolves either one to another EuCustomsOffice row, so reading them yields text, not
      // a row.
      get { return (System.String)GetColumnValue(MainOfficeReferenceColumn, typeof(System.String), false); }
      set { SetColumnValue(MainOfficeReferenceColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn HigherAuthorityReferenceColumn { get { return TypedTable.GetColumn("HigherAuthorityReference"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String HigherAuthorityReference {
      get { return (System.String)GetColumnValue(HigherAuthorityReferenceColumn, typeof(System.String), false); }
      set { SetColumnValue(HigherAuthorityReferenceColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn { get { return TypedTable.GetColumn("Name"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Name {
      get { return (System.String)GetColumnValue(NameColumn, typeof(System.String), false); }
      set { SetColumnValue(NameColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street1Column { get { return TypedTable.GetColumn("Street1"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Street1 {
      // Street1, City, PostCode, TelephoneNumber, FaxNumber and EmailAddress all pass true and
      // cast to string, which accepts null. Each matching descriptor also has a true fourth
      // argument.
      get { return (System.String)GetColumnValue(Street1Column, typeof(System.String), true); }
      set { SetColumnValue(Street1Column, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CityColumn { get { return TypedTable.GetColumn("City"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String City {
      get { return (System.String)GetColumnValue(CityColumn, typeof(System.String), true); }
      set { SetColumnValue(CityColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PostCodeColumn { get { return TypedTable.GetColumn("PostCode"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String PostCode {
      get { return (System.String)GetColumnValue(PostCodeColumn, typeof(System.String), true); }
      set { SetColumnValue(PostCodeColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TelephoneNumberColumn { get { return TypedTable.GetColumn("TelephoneNumber"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String TelephoneNumber {
      get { return (System.String)GetColumnValue(TelephoneNumberColumn, typeof(System.String), true); }
      set { SetColumnValue(TelephoneNumberColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FaxNumberColumn { get { return TypedTable.GetColumn("FaxNumber"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String FaxNumber {
      get { return (System.String)GetColumnValue(FaxNumberColumn, typeof(System.String), true); }
      set { SetColumnValue(FaxNumberColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EmailAddressColumn { get { return TypedTable.GetColumn("EmailAddress"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String EmailAddress {
      get { return (System.String)GetColumnValue(EmailAddressColumn, typeof(System.String), true); }
      set { SetColumnValue(EmailAddressColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ValidFromColumn { get { return TypedTable.GetColumn("ValidFrom"); } }
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime? ValidFrom {
      // Read as DateTime? like NctsEntryDate and ModifiedOn; CreatedOn is the only date in this
      // row read as a non-nullable DateTime.
      get { return (System.DateTime?)GetColumnValue(ValidFromColumn, typeof(System.DateTime), true); }
      set { SetColumnValue(ValidFromColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsEntryDateColumn { get { return TypedTable.GetColumn("NctsEntryDate"); } }
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime? NctsEntryDate {
      get { return (System.DateTime?)GetColumnValue(NctsEntryDateColumn, typeof(System.DateTime), true); }
      set { SetColumnValue(NctsEntryDateColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.GetColumn("CreatedOn"); } }
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      get { return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false); }
      set { SetColumnValue(CreatedOnColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.GetColumn("CreatedBy"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CreatedBy {
      // CreatedBy is a Guid here but a string in ErtsWarehouseLocationDataRow, and ModifiedOn and
      // ModifiedBy are nullable here but not there. Code filling audit columns therefore has to
      // handle the two row types separately.
      get { return (System.Guid)GetColumnValue(CreatedByColumn, typeof(System.Guid), false); }
      set { SetColumnValue(CreatedByColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.GetColumn("ModifiedOn"); } }
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime? ModifiedOn {
      get { return (System.DateTime?)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.GetColumn("ModifiedBy"); } }
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? ModifiedBy {
      get { return (System.Guid?)GetColumnValue(ModifiedByColumn, typeof(System.Guid), true); }
      set { SetColumnValue(ModifiedByColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.GetColumn("RowVersion"); } }
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      // Plain Int32 column; nothing in this class sets or increments it, so any change to it comes
      // from outside this class.
      get { return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// IsActive comes after RowVersion here but before the audit columns in the warehouse-location
    /// row. The order does not affect lookups, which all go by name.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn { get { return TypedTable.GetColumn("IsActive"); } }
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsActive {
      get { return (System.Boolean)GetColumnValue(IsActiveColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsActiveColumn, value); }
    }

    [RelationProperty("Country_EuCustomsOffice", QueryDirection.ParentQuery)]
    public virtual Country Country {
      // Resolves the parent through the named relation on each read. Nothing is kept on the row,
      // so each read reflects the row's current values.
      get { return GetParent<Country>(EntityRelations.Country_EuCustomsOffice); }
      // Stores no Country object; it only copies the Country's CountryID into CountryIDColumn. A
      // null argument, or a Country with IsNullEntity true, writes null, and the || short-circuit
      // means IsNullEntity is never read on a null reference.
      set { SetColumnValue(CountryIDColumn, value == null || value.IsNullEntity ? null : value["CountryID"]); }
    }

    /// <summary>
    /// Built once at type initialisation, each descriptor names the concrete EuCustomsOffice type,
    /// the column name, its CLR type, three flags and ReadWrite access. This ID descriptor is the
    /// only one whose fifth argument is true.
    /// </summary>
    public static readonly EntityColumn EuCustomsOfficeIDEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "EuCustomsOfficeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// The true fourth argument here pairs with the Guid? property type and the true third argument
    /// in the CountryID getter. Changing one without the others leaves the descriptor and the
    /// property disagreeing.
    /// </summary>
    public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "CountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CustomsOfficeReferenceEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "CustomsOfficeReference", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn MainOfficeReferenceEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "MainOfficeReference", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn HigherAuthorityReferenceEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "HigherAuthorityReference", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "Name", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn Street1EntityColumn = new EntityColumn(typeof(EuCustomsOffice), "Street1", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "City", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "PostCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn TelephoneNumberEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "TelephoneNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn FaxNumberEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "FaxNumber", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn EmailAddressEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "EmailAddress", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ValidFromEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "ValidFrom", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NctsEntryDateEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "NctsEntryDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Typed Guid here, while the warehouse-location descriptor for CreatedBy uses String, so
    /// shared code cannot assume one CLR type per column name.
    /// </summary>
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "CreatedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "ModifiedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(EuCustomsOffice), "IsActive", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
  }

  /// <summary>The table of <see cref="EuCustomsOffice"/> entities.</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class EuCustomsOfficeDataTable : CyretixBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Empty body. The column properties below find columns by name, so they reach only columns the
    /// table has been given elsewhere.
    /// </summary>
    public EuCustomsOfficeDataTable() { }

    /// <summary>
    /// DataTable implements ISerializable, and deserialization calls this constructor, which passes
    /// the stored state to the base.
    /// </summary>
    protected EuCustomsOfficeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable calls this factory to create its rows, so each row of this table is the sealed
    /// EuCustomsOffice below, built through its public builder constructor.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new EuCustomsOffice(pRowBuilder); }

    /// <summary>
    /// Must name the same type the factory creates, since DataTable takes this as the type of its
    /// rows.
    /// </summary>
    protected override Type GetRowType() { return typeof(EuCustomsOffice); }

    /// <summary>
    /// Returns the same fixed "default" key as the warehouse-location table.
    /// </summary>
    public override string DataSourceKeyName { get { return "default"; } }

    /// <summary>
    /// Passes true as GetColumn's second argument, unlike the row-side accessors. Each name string
    /// here must match the one in EuCustomsOfficeDataRow and in its EntityColumn descriptor.
    /// </summary>
    public DataColumn EuCustomsOfficeIDColumn { get { return GetColumn("EuCustomsOfficeID", true); } }

    public DataColumn CountryIDColumn { get { return GetColumn("CountryID", true); } }

    public DataColumn CustomsOfficeReferenceColumn { get { return GetColumn("CustomsOfficeReference", true); } }

    public DataColumn MainOfficeReferenceColumn { get { return GetColumn("MainOfficeReference", true); } }

    public DataColumn HigherAuthorityReferenceColumn { get { return GetColumn("HigherAuthorityReference", true); } }

    public DataColumn NameColumn { get { return GetColumn("Name", true); } }

    public DataColumn Street1Column { get { return GetColumn("Street1", true); } }

    public DataColumn CityColumn { get { return GetColumn("City", true); } }

    public DataColumn PostCodeColumn { get { return GetColumn("PostCode", true); } }

    public DataColumn TelephoneNumberColumn { get { return GetColumn("TelephoneNumber", true); } }

    public DataColumn FaxNumberColumn { get { return GetColumn("FaxNumber", true); } }

    public DataColumn EmailAddressColumn { get { return GetColumn("EmailAddress", true); } }

    public DataColumn ValidFromColumn { get { return GetColumn("ValidFrom", true); } }

    public DataColumn NctsEntryDateColumn { get { return GetColumn("NctsEntryDate", true); } }

    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn", true); } }

    public DataColumn CreatedByColumn { get { return GetColumn("CreatedBy", true); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn", true); } }

    public DataColumn ModifiedByColumn { get { return GetColumn("ModifiedBy", true); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion", true); } }

    public DataColumn IsActiveColumn { get { return GetColumn("IsActive", true); } }
  }

  /// <summary>A EuCustomsOffice of the security object model.</summary>
  [Serializable]
  public sealed class EuCustomsOffice : EuCustomsOfficeDataRow {
    /// <summary>
    /// Private, so only code inside this class or reflection can reach it. It passes a null builder
    /// up the chain instead of one supplied by a DataTable.
    /// </summary>
    private EuCustomsOffice() : this(null) { }

    /// <summary>
    /// This is the constructor NewRowFromBuilder calls. The sealed class adds no members of its
    /// own, so every column and the Country relation come from EuCustomsOfficeDataRow.
    /// </summary>
    public EuCustomsOffice(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }
}
