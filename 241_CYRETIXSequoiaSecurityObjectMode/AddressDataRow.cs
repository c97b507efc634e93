// Written for the build: the first commit holds no generated AddressDataRow for the security object model; this one
// follows the generated DataRows beside it (columns as the database table has them, relations as EntityRelations names them).
namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Abstract typed row over an AddressDataTable. Each scalar property reads and writes one named
  /// column through the base GetColumnValue and SetColumnValue. Three relation properties reach
  /// Country, Organisation and Site rows through EntityRelations. The static EntityColumn fields at
  /// the end describe the same columns again, keyed to the Address type.
  /// </summary>
  [Serializable]
  public abstract class AddressDataRow : CyretixBusinessObject, IRdbEntity {
    /// <summary>
    /// The constructor is protected and the class is abstract, so rows exist only as derived
    /// instances. The DataRowBuilder goes straight to the base, as System.Data needs for a row that
    /// its table builds.
    /// </summary>
    protected AddressDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable with an explicit cast of Table. If the row sits in a table that is
    /// not an AddressDataTable, this throws InvalidCastException, and so does every column accessor
    /// below, since they all find their columns through this property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new AddressDataTable TypedTable { get { return (AddressDataTable)this.Table; } }

    /// <summary>
    /// The method is static and declared new, so which version runs depends on the compile-time
    /// type at the call. A call made through CyretixBusinessObject reaches the base method, not
    /// this one.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(AddressDataTable); }

    /// <summary>
    /// Each column accessor looks its column up by a name string on every call. Renaming a column
    /// means changing the string here and in the matching EntityColumn field at the end of the
    /// class together.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AddressIDColumn { get { return TypedTable.GetColumn("AddressID"); } }
    /// <summary>
    /// The last GetColumnValue argument is false here. In the shown getters, false goes only with
    /// the four non-nullable value types: AddressID, IsActive, CreatedOn and RowVersion. The
    /// explicit cast to System.Guid throws unless the cell comes back as a Guid.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid AddressID {
      get { return (System.Guid)GetColumnValue(AddressIDColumn, typeof(System.Guid), false); }
      set { SetColumnValue(AddressIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsActiveColumn { get { return TypedTable.GetColumn("IsActive"); } }
    /// <summary>
    /// Read the same way as AddressID: there is no null case, and whatever GetColumnValue returns
    /// must unbox as a Boolean.
    /// </summary>
    [DBDataType(typeof(System.Boolean))]
    public virtual System.Boolean IsActive {
      get { return (System.Boolean)GetColumnValue(IsActiveColumn, typeof(System.Boolean), false); }
      set { SetColumnValue(IsActiveColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.GetColumn("Description"); } }
    /// <summary>
    /// Text columns pass true and cast to string, and a null result casts to null. So Description
    /// and every other string property below can return null, and a null assigned goes to
    /// SetColumnValue unchanged.
    /// </summary>
    [DBDataType(typeof(System.String))]
    public virtual System.String Description {
      get { return (System.String)GetColumnValue(DescriptionColumn, typeof(System.String), true); }
      set { SetColumnValue(DescriptionColumn, value); }
    }

    /// <summary>
    /// Street1, Street2 and Street3 are three separate nullable text columns. Nothing here orders
    /// them or requires one to be filled before another.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street1Column { get { return TypedTable.GetColumn("Street1"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Street1 {
      get { return (System.String)GetColumnValue(Street1Column, typeof(System.String), true); }
      set { SetColumnValue(Street1Column, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street2Column { get { return TypedTable.GetColumn("Street2"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Street2 {
      get { return (System.String)GetColumnValue(Street2Column, typeof(System.String), true); }
      set { SetColumnValue(Street2Column, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn Street3Column { get { return TypedTable.GetColumn("Street3"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Street3 {
      get { return (System.String)GetColumnValue(Street3Column, typeof(System.String), true); }
      set { SetColumnValue(Street3Column, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CityColumn { get { return TypedTable.GetColumn("City"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String City {
      get { return (System.String)GetColumnValue(CityColumn, typeof(System.String), true); }
      set { SetColumnValue(CityColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StateColumn { get { return TypedTable.GetColumn("State"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String State {
      get { return (System.String)GetColumnValue(StateColumn, typeof(System.String), true); }
      set { SetColumnValue(StateColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PostCodeColumn { get { return TypedTable.GetColumn("PostCode"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String PostCode {
      get { return (System.String)GetColumnValue(PostCodeColumn, typeof(System.String), true); }
      set { SetColumnValue(PostCodeColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryIDColumn { get { return TypedTable.GetColumn("CountryID"); } }
    /// <summary>
    /// DBDataType and the type passed to GetColumnValue both name System.Guid, while the property
    /// is Guid?. Casting from object to Guid? turns a null result into a null id instead of
    /// throwing. The Country setter below also clears the link by writing null to this column.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? CountryID {
      get { return (System.Guid?)GetColumnValue(CountryIDColumn, typeof(System.Guid), true); }
      set { SetColumnValue(CountryIDColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TelephoneColumn { get { return TypedTable.GetColumn("Telephone"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Telephone {
      get { return (System.String)GetColumnValue(TelephoneColumn, typeof(System.String), true); }
      set { SetColumnValue(TelephoneColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn FaxColumn { get { return TypedTable.GetColumn("Fax"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Fax {
      get { return (System.String)GetColumnValue(FaxColumn, typeof(System.String), true); }
      set { SetColumnValue(FaxColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NotesColumn { get { return TypedTable.GetColumn("Notes"); } }
    [DBDataType(typeof(System.String))]
    public virtual System.String Notes {
      get { return (System.String)GetColumnValue(NotesColumn, typeof(System.String), true); }
      set { SetColumnValue(NotesColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedOnColumn { get { return TypedTable.GetColumn("CreatedOn"); } }
    /// <summary>
    /// CreatedOn is a non-nullable DateTime read with false, while ModifiedOn below is a DateTime?
    /// read with true. A row must have CreatedOn set before it is read, but ModifiedOn may stay
    /// empty.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime CreatedOn {
      get { return (System.DateTime)GetColumnValue(CreatedOnColumn, typeof(System.DateTime), false); }
      set { SetColumnValue(CreatedOnColumn, value); }
    }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CreatedByColumn { get { return TypedTable.GetColumn("CreatedBy"); } }
    /// <summary>
    /// CreatedBy and ModifiedBy are nullable Guids read the same way as CountryID, so either can be
    /// null even when CreatedOn holds a value.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? CreatedBy {
      get { return (System.Guid?)GetColumnValue(CreatedByColumn, typeof(System.Guid), true); }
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
    /// <summary>
    /// RowVersion is the only integer column. Like AddressID, its getter has no null case and casts
    /// straight to Int32.
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion {
      get { return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    /// <summary>
    /// The getter resolves the parent through the Country_Address relation, but the setter never
    /// stores the Country object; it writes only the CountryID column. It stores null when given
    /// null or an entity whose IsNullEntity is true. Otherwise it stores the entity's own
    /// "CountryID" value, read through its indexer. For example, assigning a country whose
    /// CountryID is g sets CountryID to g.
    /// </summary>
    [RelationProperty("Country_Address", QueryDirection.ParentQuery)]
    public virtual Country Country {
      get { return GetParent<Country>(EntityRelations.Country_Address); }
      set { SetColumnValue(CountryIDColumn, value == null || value.IsNullEntity ? null : value["CountryID"]); }
    }

    /// <summary>
    /// The child lists are get-only and typed ReadOnlyEntityList. The attribute string and the
    /// EntityRelations member passed in name the same relation, here and in Sites. Country above
    /// pairs ParentQuery with GetParent, while the two ChildQuery properties pair with
    /// GetManagedChildren.
    /// </summary>
    [RelationProperty("Address_Organisation", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Organisation> Organisations {
      get { return GetManagedChildren<Organisation>(EntityRelations.Address_Organisation); }
    }

    [RelationProperty("Address_Site", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Site> Sites {
      get { return GetManagedChildren<Site>(EntityRelations.Address_Site); }
    }

    /// <summary>
    /// The static fields repeat each column's name and type for the Address type. The first flag
    /// after the type is true exactly where the getter above passes true to GetColumnValue. The
    /// second flag is true only here for AddressID, the third is false in every field, and each
    /// field is ReadWrite. Keep these fields in step with the properties when a column changes.
    /// </summary>
    public static readonly EntityColumn AddressIDEntityColumn = new EntityColumn(typeof(Address), "AddressID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn IsActiveEntityColumn = new EntityColumn(typeof(Address), "IsActive", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Address), "Description", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn Street1EntityColumn = new EntityColumn(typeof(Address), "Street1", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn Street2EntityColumn = new EntityColumn(typeof(Address), "Street2", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn Street3EntityColumn = new EntityColumn(typeof(Address), "Street3", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(Address), "City", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn StateEntityColumn = new EntityColumn(typeof(Address), "State", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(Address), "PostCode", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(Address), "CountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn TelephoneEntityColumn = new EntityColumn(typeof(Address), "Telephone", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn FaxEntityColumn = new EntityColumn(typeof(Address), "Fax", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NotesEntityColumn = new EntityColumn(typeof(Address), "Notes", typeof(System.String), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// CreatedOn carries false in the first flag, as AddressID and IsActive do, which matches its
    /// non-nullable getter; ModifiedOn two lines down carries true.
    /// </summary>
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(Address), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(Address), "CreatedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Address), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(Address), "ModifiedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// RowVersion closes the list with false in the first flag, matching the getter that casts
    /// straight to Int32.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Address), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
