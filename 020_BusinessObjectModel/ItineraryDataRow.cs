namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Used to represent a row in the Itinerary table in the Rdb database.
  /// </summary>
  [Serializable()]
  public abstract class ItineraryDataRow : CYRETIXBusinessObject, IRdbEntity
  {
    /// <summary>
    /// Default constructor for the ItineraryDataRow class.
    /// </summary>
    /// <remarks>This constructor is marked protected by design.</remarks>
    protected ItineraryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { 
    }

    /// <summary>
    /// Redefines TypedTable for better code completion and type checking.
    /// </summary>
    /// <remarks>This property is marked EditorBrowsable(Advanced) by design, because it is not 
    /// typically needed by clients who use this object.</remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public new ItineraryDataTable TypedTable {
      get { return (ItineraryDataTable) base.Table; }
    }


    /// <summary>
    /// This method returns the underlying Type for this DataRow.
    /// </summary>
    /// <remarks>This method is marked EditorBrowsable(Advanced) by design, because it is not 
    /// typically needed by clients who use this object.</remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(ItineraryDataTable);
    }

    /// <summary>
    /// This property is used by the persistence engine when both 
    /// EntityMapping.EntityJoin AND EntityMapping.SqlWhereClause are supplied.
    /// The SqlWhereClause string is appended to the where clause that 
    /// is generated for key values by the persistence engine.
    /// </summary>
    /// <remarks>This property is marked EditorBrowsable(Advanced) by design, because it is not 
    /// typically needed by clients who use this object.</remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual string SqlWhereClause { 
      get { return @""; }
    }

    /// <summary>
    /// This property is used by the persistence engine to determine if it should
    /// add the distinct clause when generating a select statement.
    /// </summary>
    /// <remarks>This property is marked EditorBrowsable(Advanced) by design, because it is not 
    /// typically needed by clients who use this object.</remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct { 
      get { return false; }
    }

    /// <summary>
    /// Gets or sets the SadHeader property.
    /// </summary>
    /// <remarks>This Property is part of the  SadHeader_Itinerary relationship 
    /// and represents one side of the relationship.</remarks>
    [RelationProperty("SadHeader_Itinerary", QueryDirection.ParentQuery)]
    public virtual SadHeader SadHeader { 
      get {
        SadHeader __value;
        if (GetInterceptor<SadHeader>(@"SadHeader", () => this.GetSadHeaderImpl(), out __value)) {
           return __value;
        }
        return this.GetSadHeaderImpl();
      }

      set {
        if (!this.SetInterceptor<SadHeader>(@"SadHeader", value, v => this.SetSadHeaderImpl(v))) {
          this.SetSadHeaderImpl(value);
        }
      }
    }

    /// <summary>
    /// Getter implementation for SadHeader (use a generator to override).
    /// </summary>
    private SadHeader GetSadHeaderImpl() {
      return base.GetParent<SadHeader>(EntityRelations.SadHeader_Itinerary, this.PersistenceManager.DefaultQueryStrategy);
    }
    
    /// <summary>
    /// Setter implementation for SadHeader (use a generator to override).
    /// </summary>
    private void SetSadHeaderImpl(SadHeader value) {
      if (value == null) {
        SetNull(this.SadHeaderIDColumn);
      }
      else {
        this.SetColumnValue(this.SadHeaderIDColumn, value, value.SadHeaderIDColumn);
      }
      base.OnPropertyChanged(new PropertyChangedEventArgs(@"SadHeader"));
    }

    /// <summary>
    /// Gets or sets the Country property.
    /// </summary>
    /// <remarks>This Property is part of the  Country_Itinerary relationship 
    /// and represents one side of the relationship.</remarks>
    [RelationProperty("Country_Itinerary", QueryDirection.ParentQuery)]
    public virtual Country Country { 
      get {
        Country __value;
        if (GetInterceptor<Country>(@"Country", () => this.GetCountryImpl(), out __value)) {
           return __value;
        }
        return this.GetCountryImpl();
      }

      set {
        if (!this.SetInterceptor<Country>(@"Country", value, v => this.SetCountryImpl(v))) {
          this.SetCountryImpl(value);
        }
      }
    }

    /// <summary>
    /// Getter implementation for Country (use a generator to override).
    /// </summary>
    private Country GetCountryImpl() {
      return base.GetParent<Country>(EntityRelations.Country_Itinerary, this.PersistenceManager.DefaultQueryStrategy);
    }
    
    /// <summary>
    /// Setter implementation for Country (use a generator to override).
    /// </summary>
    private void SetCountryImpl(Country value) {
      if (value == null) {
        SetNull(this.CountryIDColumn);
      }
      else {
        this.SetColumnValue(this.CountryIDColumn, value, value.CountryIDColumn);
      }
      base.OnPropertyChanged(new PropertyChangedEventArgs(@"Country"));
    }

    /// <summary>
    /// Gets the Countries property.
    /// </summary>
    /// <remarks>This Property is part of the  Itinerary_Country relationship 
    /// and represents one side of the relationship.</remarks>
    [RelationProperty("Itinerary_Country", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<Country> Countries { 
      get {
        ReadOnlyEntityList<Country> __value;
        if (GetInterceptor<ReadOnlyEntityList<Country>>(@"Countries", () => this.GetCountriesImpl(), out __value)) {
           return __value;
        }
        return this.GetCountriesImpl();
      }
    }

    /// <summary>
    /// Getter implementation for Countries (use a generator to override).
    /// </summary>
    private ReadOnlyEntityList<Country> GetCountriesImpl() {
      return base.GetManagedChildren<Country>(EntityRelations.Itinerary_Country);
    }

    #region Sql DataColumns

    /// <summary>
    /// Represents the TypedTable's DataColumn for ItineraryID.
    /// </summary>
    /// <remarks>This property is marked EditorBrowsable(Advanced) by design, because it is not 
    /// typically needed by clients who use this object.</remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ItineraryIDColumn {
      get { return TypedTable.ItineraryIDColumn; }
    }

    /// <summary>
    /// Gets the value of ItineraryID.
    /// </summary>
    /// <remarks>This Property represents a given property in the Itinerary entity 
    /// and it is considered to be a primary key for this object.</remarks>
    [DBDataType(typeof(Guid))]
    public virtual Guid ItineraryID { 
      get {
        Guid __value;
        if (GetInterceptor<Guid>(@"ItineraryID", () => this.GetItineraryIDImpl(), out __value)) {
           return __value;
        }
        return this.GetItineraryIDImpl();
      }
    }

    /// <summary>
    /// Getter implementation for ItineraryID (use a generator to override).
    /// </summary>
    private Guid GetItineraryIDImpl() {
      return (Guid) this.GetColumnValue(ItineraryIDColumn, typeof(Guid), false);
    }
    
    /// <summary>
    /// Represents the TypedTable's DataColumn for SadHeaderID.
    /// </summary>
    /// <remarks>This property is marked EditorBrowsable(Advanced) by design, because it is not 
    /// typically needed by clients who use this object.</remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn SadHeaderIDColumn {
      get { return TypedTable.SadHeaderIDColumn; }
    }

    /// <summary>
    /// Gets or sets the value of SadHeaderID.
    /// </summary>
    /// <remarks>This Property represents a given property in the Itinerary entity </remarks>
    [DBDataType(typeof(Guid))]
    public virtual Guid SadHeaderID { 
      get {
        Guid __value;
        if (GetInterceptor<Guid>(@"SadHeaderID", () => this.GetSadHeaderIDImpl(), out __value)) {
           return __value;
        }
        return this.GetSadHeaderIDImpl();
      }

      set {
        if (!this.SetInterceptor<Guid>(@"SadHeaderID", value, v => this.SetSadHeaderIDImpl(v))) {
          this.SetSadHeaderIDImpl(value);
        }
      }
    }

    /// <summary>
    /// Getter implementation for SadHeaderID (use a generator to override).
    /// </summary>
    private Guid GetSadHeaderIDImpl() {
      return (Guid) this.GetColumnValue(SadHeaderIDColumn, typeof(Guid), false);
    }

    /// <summary>
    /// Setter implementation for SadHeaderID (use a generator to override).
    /// </summary>
    private void SetSadHeaderIDImpl(Guid value) {
      this.SetColumnValue(SadHeaderIDColumn, value);
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for CountryID.
    /// </summary>
    /// <remarks>This property is marked EditorBrowsable(Advanced) by design, because it is not 
    /// typically needed by clients who use this object.</remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn CountryIDColumn {
      get { return TypedTable.CountryIDColumn; }
    }

    /// <summary>
    /// Gets or sets the value of CountryID.
    /// </summary>
    /// <remarks>This Property represents a given property in the Itinerary entity </remarks>
    [DBDataType(typeof(Guid))]
    public virtual Guid CountryID { 
      get {
        Guid __value;
        if (GetInterceptor<Guid>(@"CountryID", () => this.GetCountryIDImpl(), out __value)) {
           return __value;
        }
        return this.GetCountryIDImpl();
      }

      set {
        if (!this.SetInterceptor<Guid>(@"CountryID", value, v => this.SetCountryIDImpl(v))) {
          this.SetCountryIDImpl(value);
        }
      }
    }

    /// <summary>
    /// Getter implementation for CountryID (use a generator to override).
    /// </summary>
    private Guid GetCountryIDImpl() {
      return (Guid) this.GetColumnValue(CountryIDColumn, typeof(Guid), false);
    }

    /// <summary>
    /// Setter implementation for CountryID (use a generator to override).
    /// </summary>
    private void SetCountryIDImpl(Guid value) {
      this.SetColumnValue(CountryIDColumn, value);
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for ItineraryNumber.
    /// </summary>
    /// <remarks>This property is marked EditorBrowsable(Advanced) by design, because it is not 
    /// typically needed by clients who use this object.</remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn ItineraryNumberColumn {
      get { return TypedTable.ItineraryNumberColumn; }
    }

    /// <summary>
    /// Gets or sets the value of ItineraryNumber.
    /// </summary>
    /// <remarks>This Property represents a given property in the Itinerary entity </remarks>
    [DBDataType(typeof(int))]
    public virtual int ItineraryNumber { 
      get {
        int __value;
        if (GetInterceptor<int>(@"ItineraryNumber", () => this.GetItineraryNumberImpl(), out __value)) {
           return __value;
        }
        return this.GetItineraryNumberImpl();
      }

      set {
        if (!this.SetInterceptor<int>(@"ItineraryNumber", value, v => this.SetItineraryNumberImpl(v))) {
          this.SetItineraryNumberImpl(value);
        }
      }
    }

    /// <summary>
    /// Getter implementation for ItineraryNumber (use a generator to override).
    /// </summary>
    private int GetItineraryNumberImpl() {
      return (int) this.GetColumnValue(ItineraryNumberColumn, typeof(int), false);
    }

    /// <summary>
    /// Setter implementation for ItineraryNumber (use a generator to override).
    /// </summary>
    private void SetItineraryNumberImpl(int value) {
      this.SetColumnValue(ItineraryNumberColumn, value);
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for RowVersion.
    /// </summary>
    /// <remarks>This property is marked EditorBrowsable(Advanced) by design, because it is not 
    /// typically needed by clients who use this object.</remarks>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// Gets or sets the value of RowVersion.
    /// </summary>
    /// <remarks>This Property represents a given property in the Itinerary entity </remarks>
    [DBDataType(typeof(int))]
    public virtual int RowVersion { 
      get {
        int __value;
        if (GetInterceptor<int>(@"RowVersion", () => this.GetRowVersionImpl(), out __value)) {
           return __value;
        }
        return this.GetRowVersionImpl();
      }

      set {
        if (!this.SetInterceptor<int>(@"RowVersion", value, v => this.SetRowVersionImpl(v))) {
          this.SetRowVersionImpl(value);
        }
      }
    }

    /// <summary>
    /// Getter implementation for RowVersion (use a generator to override).
    /// </summary>
    private int GetRowVersionImpl() {
      return (int) this.GetColumnValue(RowVersionColumn, typeof(int), false);
    }

    /// <summary>
    /// Setter implementation for RowVersion (use a generator to override).
    /// </summary>
    private void SetRowVersionImpl(int value) {
      this.SetColumnValue(RowVersionColumn, value);
    }
    #endregion
    #region Static EntityColumns
    /// <summary>
    /// Represents the  MetaData for the 'Itinerary.ItineraryID' property. 
    /// </summary>
    public static readonly EntityColumn ItineraryIDEntityColumn = 
        new EntityColumn(typeof(Itinerary), "ItineraryID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Represents the  MetaData for the 'Itinerary.SadHeaderID' property. 
    /// </summary>
    public static readonly EntityColumn SadHeaderIDEntityColumn = 
        new EntityColumn(typeof(Itinerary), "SadHeaderID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Represents the  MetaData for the 'Itinerary.CountryID' property. 
    /// </summary>
    public static readonly EntityColumn CountryIDEntityColumn = 
        new EntityColumn(typeof(Itinerary), "CountryID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Represents the  MetaData for the 'Itinerary.ItineraryNumber' property. 
    /// </summary>
    public static readonly EntityColumn ItineraryNumberEntityColumn = 
        new EntityColumn(typeof(Itinerary), "ItineraryNumber", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Represents the  MetaData for the 'Itinerary.RowVersion' property. 
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = 
        new EntityColumn(typeof(Itinerary), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
}
