// Written for 202: the generated pieces of the Shed entity that the first commit lacks (Shed, ShedDataTable, ShedDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's ShedDataRow that this part uses.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The Shed entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class Shed : ShedDataRow {
    /// <summary>
    /// Private parameterless constructor; only Shed's own code or reflection can reach it, and it
    /// passes a null builder on. Unlike Seal, Shed has no Create helper, so nothing here ties a new
    /// shed to a persistence manager or to any other entity.
    /// </summary>
    private Shed() : this(null) { }

    /// <summary>
    /// ShedDataTable.NewRowFromBuilder calls this builder constructor for each row.
    /// </summary>
    public Shed(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="Shed"/> entities (Ccsuk.Shed).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ShedDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// Columns are not declared in the constructor; each Column property below finds its column by
    /// name through GetColumn on every call.
    /// </summary>
    public ShedDataTable() { }

    /// <summary>
    /// Deserialization constructor that hands the stored state to the base table.
    /// </summary>
    protected ShedDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Every row of this table is a Shed, and ShedDataRow.TypedTable relies on that when it casts
    /// the row's Table to ShedDataTable.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new Shed(pRowBuilder); }

    /// <summary>
    /// Names the same row type as NewRowFromBuilder.
    /// </summary>
    protected override Type GetRowType() { return typeof(Shed); }

    /// <summary>
    /// Each name string matches the one in the corresponding ShedDataRow EntityColumn field, for
    /// example "ShedID" in ShedIDEntityColumn.
    /// </summary>
    public DataColumn ShedIDColumn { get { return GetColumn("ShedID"); } }

    /// <summary>
    /// UnLocationID and CountryID are bare Guid key columns; this code declares no relation
    /// property that turns either into an entity.
    /// </summary>
    public DataColumn UnLocationIDColumn { get { return GetColumn("UnLocationID"); } }

    public DataColumn CountryIDColumn { get { return GetColumn("CountryID"); } }

    public DataColumn CodeColumn { get { return GetColumn("Code"); } }

    public DataColumn NameColumn { get { return GetColumn("Name"); } }

    public DataColumn EmailColumn { get { return GetColumn("Email"); } }

    /// <summary>
    /// ShedLocation is a nullable string column kept apart from the address lines that follow it.
    /// </summary>
    public DataColumn ShedLocationColumn { get { return GetColumn("ShedLocation"); } }

    /// <summary>
    /// Street1 to Street3, City, State and PostCode form the address, and ShedDataRow declares all
    /// six nullable.
    /// </summary>
    public DataColumn Street1Column { get { return GetColumn("Street1"); } }

    public DataColumn Street2Column { get { return GetColumn("Street2"); } }

    public DataColumn Street3Column { get { return GetColumn("Street3"); } }

    public DataColumn CityColumn { get { return GetColumn("City"); } }

    public DataColumn StateColumn { get { return GetColumn("State"); } }

    public DataColumn PostCodeColumn { get { return GetColumn("PostCode"); } }

    public DataColumn TelephoneColumn { get { return GetColumn("Telephone"); } }

    public DataColumn FaxColumn { get { return GetColumn("Fax"); } }

    public DataColumn NotesColumn { get { return GetColumn("Notes"); } }

    /// <summary>
    /// Apart from the key, Code and RowVersion, IsActive and CreatedOn are the only columns
    /// ShedDataRow declares non-nullable.
    /// </summary>
    public DataColumn IsActiveColumn { get { return GetColumn("IsActive"); } }

    /// <summary>
    /// CreatedOn and CreatedBy pair with ModifiedOn and ModifiedBy. Only CreatedOn is non-nullable,
    /// and nothing in these classes fills any of the four by itself.
    /// </summary>
    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn"); } }

    public DataColumn CreatedByColumn { get { return GetColumn("CreatedBy"); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    public DataColumn ModifiedByColumn { get { return GetColumn("ModifiedBy"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// Maps to owner "Ccsuk" and table "Shed". That owner differs from the "Declaration" used by
    /// SealDataTable and TaxOverrideCodeDataTable, even though all three derive from
    /// DeclarationBusinessObjectBaseDataTable.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Ccsuk";
      info.SourceTableName = "Shed";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="Shed"/> entity.</summary>
  [Serializable]
  public abstract class ShedDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Abstract, with Shed as the type in this code that derives from it; the builder goes straight
    /// to the base.
    /// </summary>
    protected ShedDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable and casts Table to ShedDataTable. The cast throws
    /// InvalidCastException for a row held by a table of another type, and every Column property
    /// below calls through it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ShedDataTable TypedTable { get { return (ShedDataTable)Table; } }

    /// <summary>
    /// Static with new, so it hides the base GetTableType rather than overriding it; which one runs
    /// depends on the type named in the call.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(ShedDataTable); }

    /// <summary>
    /// The fifth argument is true only on this key column. The fourth argument is false here; among
    /// Shed's columns it is true exactly where the property type is nullable or the getter passes
    /// true.
    /// </summary>
    public static readonly EntityColumn ShedIDEntityColumn = new EntityColumn(typeof(Shed), "ShedID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Each access goes through the TypedTable cast and then a by-name lookup in ShedDataTable.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ShedIDColumn { get { return TypedTable.ShedIDColumn; } }

    /// <summary>
    /// There is no setter, so the key can't be changed through the entity. The (Guid) unboxing cast
    /// would throw NullReferenceException if GetColumnValue returned null.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid ShedID {
      get { return (Guid)GetColumnValue(ShedIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// The fourth argument is true, and the getter below also passes true, which matches the Guid?
    /// property type.
    /// </summary>
    public static readonly EntityColumn UnLocationIDEntityColumn = new EntityColumn(typeof(Shed), "UnLocationID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UnLocationIDColumn { get { return TypedTable.UnLocationIDColumn; } }

    /// <summary>
    /// Casting to Guid? lets a null from GetColumnValue come back as a Guid? with HasValue false
    /// instead of throwing, while a boxed Guid g comes back as g. The setter passes the nullable
    /// value to SetColumnValue unchanged.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid? UnLocationID {
      get { return (Guid?)GetColumnValue(UnLocationIDColumn, typeof(Guid), true); }
      set { SetColumnValue(UnLocationIDColumn, value); }
    }

    public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(Shed), "CountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryIDColumn { get { return TypedTable.CountryIDColumn; } }

    /// <summary>
    /// Follows the same nullable Guid pattern as UnLocationID, for the country key.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid? CountryID {
      get { return (Guid?)GetColumnValue(CountryIDColumn, typeof(Guid), true); }
      set { SetColumnValue(CountryIDColumn, value); }
    }

    /// <summary>
    /// Code is the only string column in Shed declared non-nullable: the fourth argument is false
    /// here, and the getter passes false too.
    /// </summary>
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(Shed), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn { get { return TypedTable.CodeColumn; } }

    /// <summary>
    /// Even so, a null from GetColumnValue passes the (string) cast, because a reference cast never
    /// throws on null; only the flag differs from Name.
    /// </summary>
    [DBDataType(typeof(string))]
    public virtual string Code {
      get { return (string)GetColumnValue(CodeColumn, typeof(string), false); }
      set { SetColumnValue(CodeColumn, value); }
    }

    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(Shed), "Name", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn { get { return TypedTable.NameColumn; } }

    /// <summary>
    /// Name and every string column after it use true in both the EntityColumn and the getter, so
    /// null is an allowed value for each of them.
    /// </summary>
    [DBDataType(typeof(string))]
    public virtual string Name {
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

    /// <summary>
    /// A nullable string with a plain read and write; it shares no column with the address
    /// properties.
    /// </summary>
    [DBDataType(typeof(string))]
    public virtual string ShedLocation {
      get { return (string)GetColumnValue(ShedLocationColumn, typeof(string), true); }
      set { SetColumnValue(ShedLocationColumn, value); }
    }

    public static readonly EntityColumn Street1EntityColumn = new EntityColumn(typeof(Shed), "Street1", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street1Column { get { return TypedTable.Street1Column; } }

    [DBDataType(typeof(string))]
    public virtual string Street1 {
      // The address getters all pass true, so an address line that is null reads back as null
      // without any error.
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
    /// IsActive is declared with typeof(bool) and the non-nullable flag.
    /// </summary>
    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(Shed), "IsActive", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn { get { return TypedTable.IsActiveColumn; } }

    /// <summary>
    /// The (bool) cast unboxes, so unlike the Guid? and DateTime? getters it would throw
    /// NullReferenceException on a null result.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool IsActive {
      get { return (bool)GetColumnValue(IsActiveColumn, typeof(bool), false); }
      set { SetColumnValue(IsActiveColumn, value); }
    }

    /// <summary>
    /// CreatedOn is a non-nullable DateTime while ModifiedOn is DateTime?, so ModifiedOn can read
    /// back as null but a null in CreatedOn would make its getter throw.
    /// </summary>
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Shed), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.CreatedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime CreatedOn {
      get { return (DateTime)GetColumnValue(CreatedOnColumn, typeof(DateTime), false); }
      set { SetColumnValue(CreatedOnColumn, value); }
    }

    /// <summary>
    /// CreatedBy is a Guid? key, not a date; both it and ModifiedBy take the nullable path through
    /// GetColumnValue.
    /// </summary>
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Shed), "CreatedBy", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.CreatedByColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? CreatedBy {
      get { return (Guid?)GetColumnValue(CreatedByColumn, typeof(Guid), true); }
      set { SetColumnValue(CreatedByColumn, value); }
    }

    /// <summary>
    /// ModifiedOn is the only date column in Shed that can read back as null.
    /// </summary>
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Shed), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      // The (DateTime?) cast turns a null from GetColumnValue into a DateTime? with HasValue
      // false.
      get { return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Shed), "ModifiedBy", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedByColumn { get { return TypedTable.ModifiedByColumn; } }

    /// <summary>
    /// Follows the same nullable Guid pattern as CreatedBy.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid? ModifiedBy {
      get { return (Guid?)GetColumnValue(ModifiedByColumn, typeof(Guid), true); }
      set { SetColumnValue(ModifiedByColumn, value); }
    }

    /// <summary>
    /// Declared non-nullable with typeof(int), like RowVersion on Seal and SadResponse.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Shed), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      // The (int) cast unboxes, so a null result would throw; the setter writes whatever int it is
      // given, and nothing in ShedDataRow changes it on its own.
      get { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }
  }
}
