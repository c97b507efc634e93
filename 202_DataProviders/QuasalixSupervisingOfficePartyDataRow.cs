// Written for 202: the generated pieces of the QuasalixSupervisingOfficeParty entity that the first commit lacks (QuasalixSupervisingOfficePartyDataRow), in the form of the
// generated entities beside them; the DataRow holds the columns its DataTable in this part names, typed as 020's QuasalixSupervisingOfficePartyDataRow types them; relation properties: those the callers use (Country, PartyType, ItemParty, SadHeaderParty).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The columns of the <see cref="QuasalixSupervisingOfficeParty"/> entity.</summary>
  [Serializable]
  public abstract class QuasalixSupervisingOfficePartyDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// The entity columns below are registered against QuasalixSupervisingOfficeParty, so that is
    /// the row type they describe.
    /// </summary>
    protected QuasalixSupervisingOfficePartyDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts the row's Table, so the row must sit in a QuasalixSupervisingOfficePartyDataTable, or
    /// the cast throws InvalidCastException. Every column property below goes through it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new QuasalixSupervisingOfficePartyDataTable TypedTable { get { return (QuasalixSupervisingOfficePartyDataTable)Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(QuasalixSupervisingOfficePartyDataTable); }

    /// <summary>
    /// The fourth flag is false, marking PartyID non-nullable. The fifth flag, true, is set on this
    /// column alone, and PartyID is also the only property below with no setter.
    /// </summary>
    public static readonly EntityColumn PartyIDEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeParty), "PartyID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PartyIDColumn { get { return TypedTable.PartyIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid PartyID {
      // Read with false and cast to Guid, which matches the non-nullable key.
      get { return (Guid)GetColumnValue(PartyIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// From here through PostCode the fourth flag is true, matching the nullable Guid? and string
    /// properties. RowVersion returns to false.
    /// </summary>
    public static readonly EntityColumn PartyTypeIDEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeParty), "PartyTypeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Column properties delegate to the typed table, so each one depends on TypedTable's cast and
    /// on the table exposing a column of that name.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PartyTypeIDColumn { get { return TypedTable.PartyTypeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? PartyTypeID {
      // Passes true with the underlying Guid type and casts to Guid?, so the read agrees with the
      // nullable property.
      get { return (Guid?)GetColumnValue(PartyTypeIDColumn, typeof(Guid), true); }
      // The PartyType relation setter below writes this same column.
      set { SetColumnValue(PartyTypeIDColumn, value); }
    }

    public static readonly EntityColumn AccountIDEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeParty), "AccountID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AccountIDColumn { get { return TypedTable.AccountIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? AccountID {
      get { return (Guid?)GetColumnValue(AccountIDColumn, typeof(Guid), true); }
      // AccountID has no relation property in this class; it is reachable only as a raw key.
      set { SetColumnValue(AccountIDColumn, value); }
    }

    public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeParty), "CountryID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryIDColumn { get { return TypedTable.CountryIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? CountryID {
      get { return (Guid?)GetColumnValue(CountryIDColumn, typeof(Guid), true); }
      // The Country relation setter below writes this same column, so the two setters affect one
      // value.
      set { SetColumnValue(CountryIDColumn, value); }
    }

    /// <summary>
    /// TradersIdentityNumber, Name, ShortCode, Street, City and PostCode are nullable strings that
    /// share the same get and set shape.
    /// </summary>
    public static readonly EntityColumn TradersIdentityNumberEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeParty), "TradersIdentityNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TradersIdentityNumberColumn { get { return TypedTable.TradersIdentityNumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string TradersIdentityNumber {
      // String columns also pass true, and the cast to string accepts a null reference.
      get { return (string)GetColumnValue(TradersIdentityNumberColumn, typeof(string), true); }
      set { SetColumnValue(TradersIdentityNumberColumn, value); }
    }

    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeParty), "Name", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn { get { return TypedTable.NameColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Name {
      get { return (string)GetColumnValue(NameColumn, typeof(string), true); }
      set { SetColumnValue(NameColumn, value); }
    }

    public static readonly EntityColumn ShortCodeEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeParty), "ShortCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ShortCodeColumn { get { return TypedTable.ShortCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string ShortCode {
      get { return (string)GetColumnValue(ShortCodeColumn, typeof(string), true); }
      set { SetColumnValue(ShortCodeColumn, value); }
    }

    public static readonly EntityColumn StreetEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeParty), "Street", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StreetColumn { get { return TypedTable.StreetColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Street {
      get { return (string)GetColumnValue(StreetColumn, typeof(string), true); }
      set { SetColumnValue(StreetColumn, value); }
    }

    public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeParty), "City", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CityColumn { get { return TypedTable.CityColumn; } }

    [DBDataType(typeof(string))]
    public virtual string City {
      get { return (string)GetColumnValue(CityColumn, typeof(string), true); }
      set { SetColumnValue(CityColumn, value); }
    }

    public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeParty), "PostCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PostCodeColumn { get { return TypedTable.PostCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string PostCode {
      get { return (string)GetColumnValue(PostCodeColumn, typeof(string), true); }
      set { SetColumnValue(PostCodeColumn, value); }
    }

    /// <summary>
    /// RowVersion is a non-nullable Int32. It is read with false and is settable like the other
    /// columns.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeParty), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion {
      get { return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    [RelationProperty("Country_QuasalixSupervisingOfficeParty", QueryDirection.ParentQuery)]
    public virtual Country Country {
      // Finds the parent country through the Country_QuasalixSupervisingOfficeParty relation,
      // using the default query strategy.
      get { return GetParent<Country>(EntityRelations.Country_QuasalixSupervisingOfficeParty, PersistenceManager.DefaultQueryStrategy); }
      set {
        // A null value clears CountryID, which suits its nullable Guid? type. Otherwise the
        // country's CountryID column value is copied into this row's CountryID.
        if (value == null) { SetNull(CountryIDColumn); } else { SetColumnValue(CountryIDColumn, value, value.CountryIDColumn); }
        // Raised after either branch, once the key has changed.
        OnPropertyChanged(new PropertyChangedEventArgs("Country"));
      }
    }

    [RelationProperty("PartyType_QuasalixSupervisingOfficeParty", QueryDirection.ParentQuery)]
    public virtual PartyType PartyType {
      // Parent lookup for the party type, in the same way as Country.
      get { return GetParent<PartyType>(EntityRelations.PartyType_QuasalixSupervisingOfficeParty, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Same pattern as Country: a null value clears PartyTypeID, and otherwise the party type's
        // PartyTypeID column value is copied in.
        if (value == null) { SetNull(PartyTypeIDColumn); } else { SetColumnValue(PartyTypeIDColumn, value, value.PartyTypeIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("PartyType"));
      }
    }

    /// <summary>
    /// A child query that returns a single ItemParty rather than a collection. There is no setter,
    /// so the link is changed from the ItemParty row's side.
    /// </summary>
    [RelationProperty("QuasalixSupervisingOfficeParty_ItemParty", QueryDirection.ChildQuery)]
    public virtual ItemParty ItemParty {
      get { return GetChild<ItemParty>(EntityRelations.QuasalixSupervisingOfficeParty_ItemParty, PersistenceManager.DefaultQueryStrategy); }
    }

    [RelationProperty("QuasalixSupervisingOfficeParty_SadHeaderParty", QueryDirection.ChildQuery)]
    public virtual SadHeaderParty SadHeaderParty {
      // Has the same single-child, read-only shape as ItemParty, through the
      // QuasalixSupervisingOfficeParty_SadHeaderParty relation.
      get { return GetChild<SadHeaderParty>(EntityRelations.QuasalixSupervisingOfficeParty_SadHeaderParty, PersistenceManager.DefaultQueryStrategy); }
    }
  }
}
