using System;
using System.Data;
using System.Data.Common;
using System.ComponentModel;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce 
{
  #region Entity Class

  /// <summary>
  /// Represents a QuasalixSupervisingOfficeDefaultDataRow object.
  /// </summary>
  [Serializable()]
  public abstract class QuasalixSupervisingOfficeDefaultDataRow : DeclarationBusinessObjectBase, IRdbEntity
  {

    #region Construction

    protected QuasalixSupervisingOfficeDefaultDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    #endregion

    /// <summary>
    /// Gets the Table object for this entity. 
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new QuasalixSupervisingOfficeDefaultDataTable TypedTable { get { return (QuasalixSupervisingOfficeDefaultDataTable) base.Table; } }
    /// <summary>
    /// Gets the Type object for the Table object for this entity. 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(QuasalixSupervisingOfficeDefaultDataTable); }

    #region Support for IRdbEntity

    /// <summary>
    /// Gets an SQL string to be appended to an SQL query when 
    /// attempting to retrieve entities resembling this one.
    /// </summary>
    /// <value>
    /// The SQL to be appended as a string.
    /// </value>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { get { return ""; } }

    /// <summary>
    /// Gets whether a distinct clause should be added to the SQL when this entity is queried.
    /// </summary>
    /// <value>
    /// bool.
    /// </value>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { get { return false; } }
    #endregion

    #region DataRow Properties

    #region Country

    /// <summary>
    /// Represents related Country object.
    /// </summary>
    [RelationProperty("Country_QuasalixSupervisingOfficeDefault", QueryDirection.ParentQuery)]
    public virtual Country Country { 
      get {
        Country p;
        if (GetInterceptor<Country>(
          "Country", delegate() { return GetCountryImpl();}, out p)) {
            return p;
        }
        return GetCountryImpl();
      }
      set {
        if (!SetInterceptor<Country>("Country", value, 
          delegate(Country parm) { SetCountryImpl(parm);})) {
            SetCountryImpl(value);
        }
      }
    }

    Country GetCountryImpl() {
      return GetParent<Country>(EntityRelations.Country_QuasalixSupervisingOfficeDefault, PersistenceManager.DefaultQueryStrategy);
    }

    void SetCountryImpl(Country value) {
      if (value == null)
        SetNull(CountryIDColumn);
      else
        SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("Country"));
    }
    #endregion

    #region CrmCpcDefault

    /// <summary>
    /// Represents the related child CrmCpcDefault object.
    /// </summary>
    [RelationProperty("QuasalixSupervisingOfficeDefault_CrmCpcDefault", QueryDirection.ChildQuery)]
    public virtual CrmCpcDefault CrmCpcDefault { 
      get {
        CrmCpcDefault p;
        if (GetInterceptor<CrmCpcDefault>(
          "CrmCpcDefault", delegate() { return GetCrmCpcDefaultImpl();}, out p)) {
            return p;
        }
        return GetCrmCpcDefaultImpl();
      }
      set {
        if (!SetInterceptor<CrmCpcDefault>("CrmCpcDefault", value, 
          delegate(CrmCpcDefault parm) { SetCrmCpcDefaultImpl(parm);})) {
            SetCrmCpcDefaultImpl(value);
        }
      }
    }

    CrmCpcDefault GetCrmCpcDefaultImpl() {
      return GetChild<CrmCpcDefault>(EntityRelations.QuasalixSupervisingOfficeDefault_CrmCpcDefault, PersistenceManager.DefaultQueryStrategy);
    }

    void SetCrmCpcDefaultImpl(CrmCpcDefault value) {
      if (value == null)
        SetNull(QuasalixSupervisingOfficeDefaultIDColumn);
      else
        SetColumnValue(QuasalixSupervisingOfficeDefaultIDColumn, value, value.QuasalixSupervisingOfficeDefaultIDColumn);
      OnPropertyChanged(new PropertyChangedEventArgs("CrmCpcDefault"));
    }
    #endregion

    #region QuasalixSupervisingOfficeDefaultID

    /// <summary>
    /// Gets the DataColumn object for QuasalixSupervisingOfficeDefaultID property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn QuasalixSupervisingOfficeDefaultIDColumn { get { return TypedTable.QuasalixSupervisingOfficeDefaultIDColumn; } }

    /// <summary>
    /// Gets the QuasalixSupervisingOfficeDefaultID property.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid QuasalixSupervisingOfficeDefaultID { 
      get {
        System.Guid p;
        if (GetInterceptor<System.Guid>(
          "QuasalixSupervisingOfficeDefaultID", delegate() { return GetQuasalixSupervisingOfficeDefaultIDImpl();}, out p)) {
            return p;
        }
        return GetQuasalixSupervisingOfficeDefaultIDImpl();
      }
    }

    System.Guid GetQuasalixSupervisingOfficeDefaultIDImpl() {
      return (System.Guid) GetColumnValue(QuasalixSupervisingOfficeDefaultIDColumn, typeof(System.Guid), false);
    }
    #endregion

    #region CountryID

    /// <summary>
    /// Gets the DataColumn object for CountryID property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CountryIDColumn { get { return TypedTable.CountryIDColumn; } }

    /// <summary>
    /// Gets or sets the CountryID property. Will return NULL if not set.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid? CountryID { 
      get {
        System.Guid? p;
        if (GetInterceptor<System.Guid?>(
          "CountryID", delegate() { return GetCountryIDImpl();}, out p)) {
            return p;
        }
        return GetCountryIDImpl();
      }
      set {
        if (!SetInterceptor<System.Guid?>("CountryID", value, 
          delegate(System.Guid? parm) { SetCountryIDImpl(parm);})) {
            SetCountryIDImpl(value);
        }
      }
    }

    System.Guid? GetCountryIDImpl() {
      return (System.Guid?)GetColumnValue(CountryIDColumn, typeof(System.Guid), true);
    }

    void SetCountryIDImpl(System.Guid? value) {
      SetColumnValue(CountryIDColumn, value);
    }
    #endregion

    #region Name

    /// <summary>
    /// Gets the DataColumn object for Name property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn { get { return TypedTable.NameColumn; } }

    /// <summary>
    /// Gets or sets the Name property. Will return NULL if not set.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(50)]
    public virtual System.String Name { 
      get {
        System.String p;
        if (GetInterceptor<System.String>(
          "Name", delegate() { return GetNameImpl();}, out p)) {
            return p;
        }
        return GetNameImpl();
      }
      set {
        if (!SetInterceptor<System.String>("Name", value, 
          delegate(System.String parm) { SetNameImpl(parm);})) {
            SetNameImpl(value);
        }
      }
    }

    System.String GetNameImpl() {
      return (System.String)GetColumnValue(NameColumn, typeof(System.String), true);
    }

    void SetNameImpl(System.String value) {
      SetColumnValue(NameColumn, value);
    }
    #endregion

    #region Street

    /// <summary>
    /// Gets the DataColumn object for Street property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StreetColumn { get { return TypedTable.StreetColumn; } }

    /// <summary>
    /// Gets or sets the Street property. Will return NULL if not set.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(50)]
    public virtual System.String Street { 
      get {
        System.String p;
        if (GetInterceptor<System.String>(
          "Street", delegate() { return GetStreetImpl();}, out p)) {
            return p;
        }
        return GetStreetImpl();
      }
      set {
        if (!SetInterceptor<System.String>("Street", value, 
          delegate(System.String parm) { SetStreetImpl(parm);})) {
            SetStreetImpl(value);
        }
      }
    }

    System.String GetStreetImpl() {
      return (System.String)GetColumnValue(StreetColumn, typeof(System.String), true);
    }

    void SetStreetImpl(System.String value) {
      SetColumnValue(StreetColumn, value);
    }
    #endregion

    #region City

    /// <summary>
    /// Gets the DataColumn object for City property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CityColumn { get { return TypedTable.CityColumn; } }

    /// <summary>
    /// Gets or sets the City property. Will return NULL if not set.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(50)]
    public virtual System.String City { 
      get {
        System.String p;
        if (GetInterceptor<System.String>(
          "City", delegate() { return GetCityImpl();}, out p)) {
            return p;
        }
        return GetCityImpl();
      }
      set {
        if (!SetInterceptor<System.String>("City", value, 
          delegate(System.String parm) { SetCityImpl(parm);})) {
            SetCityImpl(value);
        }
      }
    }

    System.String GetCityImpl() {
      return (System.String)GetColumnValue(CityColumn, typeof(System.String), true);
    }

    void SetCityImpl(System.String value) {
      SetColumnValue(CityColumn, value);
    }
    #endregion

    #region PostCode

    /// <summary>
    /// Gets the DataColumn object for PostCode property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PostCodeColumn { get { return TypedTable.PostCodeColumn; } }

    /// <summary>
    /// Gets or sets the PostCode property. Will return NULL if not set.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(50)]
    public virtual System.String PostCode { 
      get {
        System.String p;
        if (GetInterceptor<System.String>(
          "PostCode", delegate() { return GetPostCodeImpl();}, out p)) {
            return p;
        }
        return GetPostCodeImpl();
      }
      set {
        if (!SetInterceptor<System.String>("PostCode", value, 
          delegate(System.String parm) { SetPostCodeImpl(parm);})) {
            SetPostCodeImpl(value);
        }
      }
    }

    System.String GetPostCodeImpl() {
      return (System.String)GetColumnValue(PostCodeColumn, typeof(System.String), true);
    }

    void SetPostCodeImpl(System.String value) {
      SetColumnValue(PostCodeColumn, value);
    }
    #endregion

    #region ModifiedOn

    /// <summary>
    /// Gets the DataColumn object for ModifiedOn property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

    /// <summary>
    /// Gets or sets the ModifiedOn property. Will return NULL if not set.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime? ModifiedOn { 
      get {
        System.DateTime? p;
        if (GetInterceptor<System.DateTime?>(
          "ModifiedOn", delegate() { return GetModifiedOnImpl();}, out p)) {
            return p;
        }
        return GetModifiedOnImpl();
      }
      set {
        if (!SetInterceptor<System.DateTime?>("ModifiedOn", value, 
          delegate(System.DateTime? parm) { SetModifiedOnImpl(parm);})) {
            SetModifiedOnImpl(value);
        }
      }
    }

    System.DateTime? GetModifiedOnImpl() {
      return (System.DateTime?)GetColumnValue(ModifiedOnColumn, typeof(System.DateTime), true);
    }

    void SetModifiedOnImpl(System.DateTime? value) {
      SetColumnValue(ModifiedOnColumn, value);
    }
    #endregion

    #region SearchHash

    /// <summary>
    /// Gets the DataColumn object for SearchHash property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SearchHashColumn { get { return TypedTable.SearchHashColumn; } }

    /// <summary>
    /// Gets or sets the SearchHash property. Will return NULL if not set.
    /// </summary>
    [DBDataType(typeof(System.String)), MaxTextLength(50)]
    public virtual System.String SearchHash { 
      get {
        System.String p;
        if (GetInterceptor<System.String>(
          "SearchHash", delegate() { return GetSearchHashImpl();}, out p)) {
            return p;
        }
        return GetSearchHashImpl();
      }
      set {
        if (!SetInterceptor<System.String>("SearchHash", value, 
          delegate(System.String parm) { SetSearchHashImpl(parm);})) {
            SetSearchHashImpl(value);
        }
      }
    }

    System.String GetSearchHashImpl() {
      return (System.String)GetColumnValue(SearchHashColumn, typeof(System.String), true);
    }

    void SetSearchHashImpl(System.String value) {
      SetColumnValue(SearchHashColumn, value);
    }
    #endregion

    #region RowVersion

    /// <summary>
    /// Gets the DataColumn object for RowVersion property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    /// <summary>
    /// Gets or sets the RowVersion property.
    /// </summary>
    [DBDataType(typeof(System.Int32))]
    public virtual System.Int32 RowVersion { 
      get {
        System.Int32 p;
        if (GetInterceptor<System.Int32>(
          "RowVersion", delegate() { return GetRowVersionImpl();}, out p)) {
            return p;
        }
        return GetRowVersionImpl();
      }
      set {
        if (!SetInterceptor<System.Int32>("RowVersion", value, 
          delegate(System.Int32 parm) { SetRowVersionImpl(parm);})) {
            SetRowVersionImpl(value);
        }
      }
    }

    System.Int32 GetRowVersionImpl() {
      return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
    }

    void SetRowVersionImpl(System.Int32 value) {
      SetColumnValue(RowVersionColumn, value);
    }
    #endregion

    #endregion

    #region EntityColumn Fields

    /// <summary>Field for QuasalixSupervisingOfficeDefaultID that references EntityColumn objects associated with this type.</summary>
    public static readonly EntityColumn QuasalixSupervisingOfficeDefaultIDEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeDefault),"QuasalixSupervisingOfficeDefaultID", typeof(System.Guid), false, true, false, default(DataSourceAccessType));
    /// <summary>Field for CountryID that references EntityColumn objects associated with this type.</summary>
    public static readonly EntityColumn CountryIDEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeDefault),"CountryID", typeof(System.Guid), true, false, false, default(DataSourceAccessType));
    /// <summary>Field for Name that references EntityColumn objects associated with this type.</summary>
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeDefault),"Name", typeof(System.String), true, false, false, default(DataSourceAccessType));
    /// <summary>Field for Street that references EntityColumn objects associated with this type.</summary>
    public static readonly EntityColumn StreetEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeDefault),"Street", typeof(System.String), true, false, false, default(DataSourceAccessType));
    /// <summary>Field for City that references EntityColumn objects associated with this type.</summary>
    public static readonly EntityColumn CityEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeDefault),"City", typeof(System.String), true, false, false, default(DataSourceAccessType));
    /// <summary>Field for PostCode that references EntityColumn objects associated with this type.</summary>
    public static readonly EntityColumn PostCodeEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeDefault),"PostCode", typeof(System.String), true, false, false, default(DataSourceAccessType));
    /// <summary>Field for ModifiedOn that references EntityColumn objects associated with this type.</summary>
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeDefault),"ModifiedOn", typeof(System.DateTime), true, false, false, default(DataSourceAccessType));
    /// <summary>Field for SearchHash that references EntityColumn objects associated with this type.</summary>
    public static readonly EntityColumn SearchHashEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeDefault),"SearchHash", typeof(System.String), true, false, false, default(DataSourceAccessType));
    /// <summary>Field for RowVersion that references EntityColumn objects associated with this type.</summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(QuasalixSupervisingOfficeDefault),"RowVersion", typeof(System.Int32), false, false, false, default(DataSourceAccessType));

    #endregion
  }
  #endregion
}
