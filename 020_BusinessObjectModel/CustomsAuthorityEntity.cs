/*
 * Exposes a typed row for customs-authority records. Scalar properties read and write the
 * CustomsAuthorityID, CountryID and Name columns of the owning CustomsAuthorityDataTable. A parent
 * relation resolves the Country, and a child relation lists DeclarationType rows. Each public
 * accessor first tries GetInterceptor or SetInterceptor and calls the private Impl method only
 * when the interceptor leaves the call unhandled. The Country setter and the CountryID setter
 * write the same column, so either path changes the stored foreign key.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
#region CustomsAuthority

/// <summary>
/// Provides access to columns and relations for the <see cref="CustomsAuthority"/> entity.
/// </summary>
[System.Serializable]
public abstract class CustomsAuthorityDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
{
  #region CustomsAuthorityDataRow Constructors

  /// <summary>
  /// Protected because the class is abstract; the table builds a derived row type from the
  /// DataRowBuilder.
  /// </summary>
  protected CustomsAuthorityDataRow(System.Data.DataRowBuilder pRowBuilder) :
    base(pRowBuilder)
  {
  }

  #endregion

  #region TypedTable Property and GetTableType Method
  
  [FensaFen.Util.BindingBrowsable(false)]
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  public CustomsAuthorityDataTable TypedTable
  {
    get
    {
      // Throws InvalidCastException if the row belongs to a table of another type, and every
      // column accessor below depends on this cast.
      return (CustomsAuthorityDataTable) Table;
    }
  }
  
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  public static System.Type GetTableType()
  {
    // Static, so the table type is available without a row instance.
    return typeof(CustomsAuthorityDataTable);
  }

  #endregion

  #region SqlWhereClause and ForceSqlDistinct Properties
  
  [FensaFen.Util.BindingBrowsable(false)]
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  public virtual string SqlWhereClause
  {
    get
    {
      // Empty by default; derived types can override it.
      return "";
    }
  }
  
  [FensaFen.Util.BindingBrowsable(false)]
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  public virtual bool ForceSqlDistinct
  {
    get
    {
      // False by default, and overridable like SqlWhereClause.
      return false;
    }
  }
  #endregion
  
  #region DeclarationTypes Property
  /// <summary>
  /// The ChildQuery direction marks this as the many side of CustomsAuthority_DeclarationType. Only
  /// a getter exists, and the returned list type is read-only.
  /// </summary>
  [FensaFen.Persistence.RelationProperty("CustomsAuthority_DeclarationType", FensaFen.Persistence.QueryDirection.ChildQuery)]
  public virtual FensaFen.Persistence.ReadOnlyEntityList<DeclarationType> DeclarationTypes
  {
    get
    {
      FensaFen.Persistence.ReadOnlyEntityList<DeclarationType> interceptionResult;
      // An intercepted read returns the interceptor's list and skips GetManagedChildren.
      if(GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<DeclarationType>>("DeclarationTypes", GetDeclarationTypesImpl, out interceptionResult)) return interceptionResult;
      return GetDeclarationTypesImpl();
    }
  }
  
  private FensaFen.Persistence.ReadOnlyEntityList<DeclarationType> GetDeclarationTypesImpl()
  {
    // Fetches the children of the CustomsAuthority_DeclarationType relation; unlike the parent
    // lookup, no query strategy is passed.
    return GetManagedChildren<DeclarationType>(EntityRelations.CustomsAuthority_DeclarationType);
  }
  #endregion

  #region Country Property
  [FensaFen.Persistence.RelationProperty("Country_CustomsAuthority", FensaFen.Persistence.QueryDirection.ParentQuery)]
  public virtual Country Country
  {
    get
    {
      Country interceptionResult;
      if(GetInterceptor<Country>("Country", GetCountryImpl, out interceptionResult)) return interceptionResult;
      return GetCountryImpl();
    }
    set
    {
      if(!SetInterceptor<Country>("Country", value, SetCountryImpl)) SetCountryImpl(value);
    }
  }
  
  private Country GetCountryImpl()
  {
        // Resolves the parent Country through Country_CustomsAuthority, using the default query
        // strategy.
        return GetParent<Country>(EntityRelations.Country_CustomsAuthority, PersistenceManager.DefaultQueryStrategy);
  }
  
  private void SetCountryImpl(Country value)
  {
    // Null clears CountryID; otherwise the given country's own CountryID column value is copied
    // into this row's CountryID.
    if (value == null)
      SetNull(CountryIDColumn);
    else
      SetColumnValue(CountryIDColumn, value, value.CountryIDColumn);
      // Outside the else, so the event fires when the country is set to null as well.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Country" ));
  }
  #endregion

  #region CustomsAuthorityID Property
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  [FensaFen.Util.BindingBrowsable(false)]
  public virtual System.Data.DataColumn CustomsAuthorityIDColumn
  {
    get
    {
      return TypedTable.CustomsAuthorityIDColumn;
    }
  }
  
  /// <summary>
  /// Gets the value of the CustomsAuthorityID property.
  /// </summary>
  [FensaFen.Util.DBDataType(typeof(System.Guid))]
  public virtual System.Guid CustomsAuthorityID
  {
    // No setter, so the authority's ID is read-only through this property.
    get
    {
      System.Guid interceptionResult;
      if(GetInterceptor<System.Guid>("CustomsAuthorityID", GetCustomsAuthorityIDImpl, out interceptionResult)) return interceptionResult;
      return GetCustomsAuthorityIDImpl();
    }
  }
  
  private System.Guid GetCustomsAuthorityIDImpl()
  {
    // The cast unboxes a Guid; a null result would throw.
    return (System.Guid) GetColumnValue(CustomsAuthorityIDColumn, typeof(System.Guid), false);
  }
  #endregion

  #region CountryID Property
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  [FensaFen.Util.BindingBrowsable(false)]
  public virtual System.Data.DataColumn CountryIDColumn
  {
    get
    {
      return TypedTable.CountryIDColumn;
    }
  }
  
  /// <summary>
  /// Gets or sets the value of the CountryID property.
  /// </summary>
  [FensaFen.Util.DBDataType(typeof(System.Guid))]
  public virtual System.Guid CountryID
  {
    get
    {
      System.Guid interceptionResult;
      if(GetInterceptor<System.Guid>("CountryID", GetCountryIDImpl, out interceptionResult)) return interceptionResult;
      return GetCountryIDImpl();
    }
    set
    {
      // Writes the same column as the Country setter but raises no Country property-changed event
      // itself.
      if(!SetInterceptor<System.Guid>("CountryID", value, SetCountryIDImpl)) SetCountryIDImpl(value);
    }
  }
  
  private System.Guid GetCountryIDImpl()
  {
    return (System.Guid) GetColumnValue(CountryIDColumn, typeof(System.Guid), false);
  }
  
  private void SetCountryIDImpl(System.Guid value)
  {
    SetColumnValue(CountryIDColumn, value);
  }
  #endregion

  #region Name Property
  [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
  [FensaFen.Util.BindingBrowsable(false)]
  public virtual System.Data.DataColumn NameColumn
  {
    get
    {
      return TypedTable.NameColumn;
    }
  }
  
  /// <summary>
  /// Gets or sets the value of the Name property.
  /// </summary>
  [FensaFen.Util.MaxTextLength(50)]
  [FensaFen.Util.DBDataType(typeof(string))]
  public virtual string Name
  {
    // MaxTextLength(50) is only declared by the attribute; SetNameImpl passes the value to
    // SetColumnValue without checking its length.
    get
    {
      string interceptionResult;
      if(GetInterceptor<string>("Name", GetNameImpl, out interceptionResult)) return interceptionResult;
      return GetNameImpl();
    }
    set
    {
      if(!SetInterceptor<string>("Name", value, SetNameImpl)) SetNameImpl(value);
    }
  }
  
  private string GetNameImpl()
  {
    // A cast to string accepts null, unlike the Guid casts.
    return (string) GetColumnValue(NameColumn, typeof(string), false);
  }
  
  private void SetNameImpl(string value)
  {
    SetColumnValue(NameColumn, value);
  }
  #endregion
  
  #region EntityColumns

  /// <summary>
  /// This static read-only property gives access to the <see cref="FensaFen.Persistence.EntityColumn" /> for the CustomsAuthorityID property.
  /// </summary>
  public static readonly FensaFen.Persistence.EntityColumn CustomsAuthorityIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CustomsAuthority), "CustomsAuthorityID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

  /// <summary>
  /// This static read-only property gives access to the <see cref="FensaFen.Persistence.EntityColumn" /> for the CountryID property.
  /// </summary>
  public static readonly FensaFen.Persistence.EntityColumn CountryIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CustomsAuthority), "CountryID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);

  /// <summary>
  /// This static read-only property gives access to the <see cref="FensaFen.Persistence.EntityColumn" /> for the Name property.
  /// </summary>
  public static readonly FensaFen.Persistence.EntityColumn NameEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CustomsAuthority), "Name", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
  #endregion
}
#endregion
}
