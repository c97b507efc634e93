/*
 * Defines the abstract typed data row for a transhipment record and maps its table columns and
 * entity relations onto properties. Every property getter first offers the read to GetInterceptor,
 * passing the property name and a private Impl delegate, and falls back to that Impl, which reads
 * the column from TypedTable through GetColumnValue. Setters likewise fall back to their Impl when
 * SetInterceptor does not handle the write. Relation properties resolve two Country parents and an
 * NctsEvent parent through GetParent, and the containers through GetManagedChildren. Setting a
 * parent writes its key into the matching foreign-key column. Static EntityColumn fields describe
 * the nine columns against the NctsTranshipment type.
 */
using System;
using System.ComponentModel;
using System.Data;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// Abstract, with only a protected constructor that takes a DataRowBuilder, so instances come
  /// from a derived type built through the DataTable row-creation path.
  /// </summary>
  [global::System.Serializable]
  public abstract class NctsTranshipmentDataRow : CYRETIXBusinessObject, IRdbEntity
  {
    #region Infrastructure

    /// <summary>
    /// See <see cref="IRdbEntity">IRdbEntity</see> for details.
    /// </summary>
    protected NctsTranshipmentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

    /// <summary>
    /// The <see cref="NctsTranshipmentDataTable"/> typed-table that is related to the current <see cref="NctsTranshipmentDataRow"/> instance.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public NctsTranshipmentDataTable TypedTable
    {
      // Casts the row's owning DataTable. Every column property below goes through this cast, so
      // if a row belongs to a table that is not an NctsTranshipmentDataTable, any column access
      // throws InvalidCastException.
      get { return (NctsTranshipmentDataTable)Table; }
    }

    /// <summary>
    /// Returns the Type for the <see cref="EntityTable"/> related to this Type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType()
    {
      // Static, so the table type can be found from the row type without a row instance.
      return typeof(NctsTranshipmentDataTable);
    }

    /// <summary>
    /// For internal use by the entity framework. 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual string SqlWhereClause
    {
      // Virtual; the base returns an empty string, and a subclass can override it to supply a
      // clause.
      get { return "";}
    }

    /// <summary>
    /// For internal use by the entity framework. 
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct
    {
      // Virtual; it stays false unless a subclass overrides it.
      get { return false; }
    }

    #endregion

    /// <summary>
    /// ParentQuery makes this row the child side of the relation. The Country is the parent, linked
    /// through EndorsementCountryIDColumn, as the setter shows.
    /// </summary>
    [RelationProperty("EndorsementCountry_NctsTranshipment", QueryDirection.ParentQuery)]
    public virtual Country EndorsementCountry
    {
      get
      {
        Country pValue;
        // GetInterceptor receives the property name and the Impl delegate. When it returns true,
        // its out value is the result. When it returns false, the Impl runs directly, so the
        // column is read the same way unless an interceptor supplies another value. Every property
        // below repeats this pattern.
        if (GetInterceptor<Country>("EndorsementCountry", GetEndorsementCountryImpl, out pValue))
        {
          return pValue;
        }
        return GetEndorsementCountryImpl();
      }
      set
      {
        // SetInterceptor returns true when it has handled the write. This setter calls the Impl
        // only when it returns false.
        if (!SetInterceptor<Country>("EndorsementCountry", value, SetEndorsementCountryImpl))
        {
          SetEndorsementCountryImpl(value);
        }
      }
    }

    private Country GetEndorsementCountryImpl()
    {
      // Resolves the parent Country through the EndorsementCountry_NctsTranshipment relation,
      // using the persistence manager's default query strategy.
      return GetParent<Country>(EntityRelations.EndorsementCountry_NctsTranshipment, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetEndorsementCountryImpl(Country value)
    {
      // A null Country clears the foreign-key column instead of writing a key, so
      // EndorsementCountryID reads back as null afterwards.
      if (value == null)
      {
        SetNull(EndorsementCountryIDColumn);
      }
      else
      {
        // Copies the key from the Country's CountryIDColumn into this row's
        // EndorsementCountryIDColumn, passing the parent entity together with its column.
        SetColumnValue(EndorsementCountryIDColumn, value, value.CountryIDColumn);
      }
      // Raised after either branch under the relation name. The EndorsementCountryID setter only
      // calls SetColumnValue, so it raises no such event here.
      OnPropertyChanged(new PropertyChangedEventArgs("EndorsementCountry"));
    }

    /// <summary>
    /// Follows the same parent pattern as EndorsementCountry, but over the
    /// TransportCountry_NctsTranshipment relation and TransportCountryIDColumn. Both relations lead
    /// to Country, so the two keys live in separate columns.
    /// </summary>
    [RelationProperty("TransportCountry_NctsTranshipment", QueryDirection.ParentQuery)]
    public virtual Country TransportCountry
    {
      get
      {
        Country pValue;
        if (GetInterceptor<Country>("TransportCountry", GetTransportCountryImpl, out pValue))
        {
          return pValue;
        }
        return GetTransportCountryImpl();
      }
      set
      {
        if (!SetInterceptor<Country>("TransportCountry", value, SetTransportCountryImpl))
        {
          SetTransportCountryImpl(value);
        }
      }
    }

    private Country GetTransportCountryImpl()
    {
      return GetParent<Country>(EntityRelations.TransportCountry_NctsTranshipment, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetTransportCountryImpl(Country value)
    {
      if (value == null)
      {
        SetNull(TransportCountryIDColumn);
      }
      else
      {
        SetColumnValue(TransportCountryIDColumn, value, value.CountryIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("TransportCountry"));
    }

    /// <summary>
    /// ChildQuery makes the containers children of this row. The property has no setter and returns
    /// a ReadOnlyEntityList, so callers cannot assign the list through it.
    /// </summary>
    [RelationProperty("NctsTranshipment_NctsTranshipmentContainer", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<NctsTranshipmentContainer> NctsTranshipmentContainers
    {
      get
      {
        ReadOnlyEntityList<NctsTranshipmentContainer> pValue;
        if (GetInterceptor<ReadOnlyEntityList<NctsTranshipmentContainer>>("NctsTranshipmentContainers", GetNctsTranshipmentContainersImpl, out pValue))
        {
          return pValue;
        }
        return GetNctsTranshipmentContainersImpl();
      }
    }

    private ReadOnlyEntityList<NctsTranshipmentContainer> GetNctsTranshipmentContainersImpl()
    {
      // GetManagedChildren takes only the relation, with no query strategy argument, unlike the
      // GetParent calls.
      return GetManagedChildren<NctsTranshipmentContainer>(EntityRelations.NctsTranshipment_NctsTranshipmentContainer);
    }

    [RelationProperty("NctsEvent_NctsTranshipment", QueryDirection.ParentQuery)]
    public virtual NctsEvent NctsEvent
    {
      get
      {
        NctsEvent pValue;
        if (GetInterceptor<NctsEvent>("NctsEvent", GetNctsEventImpl, out pValue))
        {
          return pValue;
        }
        return GetNctsEventImpl();
      }
      set
      {
        if (!SetInterceptor<NctsEvent>("NctsEvent", value, SetNctsEventImpl))
        {
          SetNctsEventImpl(value);
        }
      }
    }

    private NctsEvent GetNctsEventImpl()
    {
      return GetParent<NctsEvent>(EntityRelations.NctsEvent_NctsTranshipment, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Writes the event's EventIDColumn value into this row's EventIDColumn, tying the row to its
    /// event. A null event clears that column with SetNull.
    /// </summary>
    private void SetNctsEventImpl(NctsEvent value)
    {
      if (value == null)
      {
        SetNull(EventIDColumn);
      }
      else
      {
        SetColumnValue(EventIDColumn, value, value.EventIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("NctsEvent"));
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn NctsTranshipmentIDColumn
    {
      // Like every column accessor here, it looks the column up on TypedTable, so it depends on
      // the cast shown there.
      get { return TypedTable.NctsTranshipmentIDColumn; }
    }

    /// <summary>
    /// Read-only primary key with no setter. It is read as non-nullable and returned as a plain
    /// Guid.
    /// </summary>
    [DBDataType(typeof (System.Guid))]
    public virtual System.Guid NctsTranshipmentID
    {
      get
      {
        System.Guid pValue;
        if (GetInterceptor<System.Guid>("NctsTranshipmentID", GetNctsTranshipmentIDImpl, out pValue))
        {
          return pValue;
        }
        return GetNctsTranshipmentIDImpl();
      }
    }

    private System.Guid GetNctsTranshipmentIDImpl()
    {
      // The third GetColumnValue argument follows the property type in this row. It is false here
      // and for EventID and RowVersion, and true for the Guid?, DateTime? and string columns.
      return (System.Guid)(GetColumnValue(NctsTranshipmentIDColumn, typeof(System.Guid), false));
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn EventIDColumn
    {
      get { return TypedTable.EventIDColumn; }
    }

    [DBDataType(typeof (System.Guid))]
    public virtual System.Guid EventID
    {
      get
      {
        System.Guid pValue;
        if (GetInterceptor<System.Guid>("EventID", GetEventIDImpl, out pValue))
        {
          return pValue;
        }
        return GetEventIDImpl();
      }
      set
      {
        if (!SetInterceptor<System.Guid>("EventID", value, SetEventIDImpl))
        {
          SetEventIDImpl(value);
        }
      }
    }

    private System.Guid GetEventIDImpl()
    {
      return (System.Guid)(GetColumnValue(EventIDColumn, typeof(System.Guid), false));
    }

    private void SetEventIDImpl(System.Guid value)
    {
      // Writes the raw key only. It does not raise the NctsEvent notification that
      // SetNctsEventImpl raises, although both write EventIDColumn.
      SetColumnValue(EventIDColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn TransportCountryIDColumn
    {
      get { return TypedTable.TransportCountryIDColumn; }
    }

    /// <summary>
    /// Nullable because a transhipment may have no transport country; the matching EntityColumn is
    /// also marked nullable.
    /// </summary>
    [DBDataType(typeof (System.Guid))]
    public virtual System.Guid? TransportCountryID
    {
      get
      {
        System.Guid? pValue;
        if (GetInterceptor<System.Guid?>("TransportCountryID", GetTransportCountryIDImpl, out pValue))
        {
          return pValue;
        }
        return GetTransportCountryIDImpl();
      }
      set
      {
        if (!SetInterceptor<System.Guid?>("TransportCountryID", value, SetTransportCountryIDImpl))
        {
          SetTransportCountryIDImpl(value);
        }
      }
    }

    private System.Guid? GetTransportCountryIDImpl()
    {
      // Passes the underlying Guid type with nullability true. The cast to Guid? accepts both a
      // boxed Guid and a null reference.
      return (System.Guid?)(GetColumnValue(TransportCountryIDColumn, typeof(System.Guid), true));
    }

    private void SetTransportCountryIDImpl(System.Guid? value)
    {
      // Writes the same column as SetTransportCountryImpl, so setting this ID or the
      // TransportCountry relation changes the same stored key.
      SetColumnValue(TransportCountryIDColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn EndorsementCountryIDColumn
    {
      get { return TypedTable.EndorsementCountryIDColumn; }
    }

    [DBDataType(typeof (System.Guid))]
    public virtual System.Guid? EndorsementCountryID
    {
      get
      {
        System.Guid? pValue;
        if (GetInterceptor<System.Guid?>("EndorsementCountryID", GetEndorsementCountryIDImpl, out pValue))
        {
          return pValue;
        }
        return GetEndorsementCountryIDImpl();
      }
      set
      {
        if (!SetInterceptor<System.Guid?>("EndorsementCountryID", value, SetEndorsementCountryIDImpl))
        {
          SetEndorsementCountryIDImpl(value);
        }
      }
    }

    private System.Guid? GetEndorsementCountryIDImpl()
    {
      // Read the same way as TransportCountryID: the underlying Guid type is passed with
      // nullability true.
      return (System.Guid?)(GetColumnValue(EndorsementCountryIDColumn, typeof(System.Guid), true));
    }

    private void SetEndorsementCountryIDImpl(System.Guid? value)
    {
      // Shares EndorsementCountryIDColumn with SetEndorsementCountryImpl, so setting the ID and
      // setting the Country reach the same column.
      SetColumnValue(EndorsementCountryIDColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn TransportIdentityColumn
    {
      get { return TypedTable.TransportIdentityColumn; }
    }

    /// <summary>
    /// The 27-character limit is declared only by attribute. Neither this setter nor its Impl
    /// checks the length.
    /// </summary>
    [MaxTextLength(27)]
    [DBDataType(typeof (string))]
    public virtual string TransportIdentity
    {
      get
      {
        string pValue;
        if (GetInterceptor<string>("TransportIdentity", GetTransportIdentityImpl, out pValue))
        {
          return pValue;
        }
        return GetTransportIdentityImpl();
      }
      set
      {
        if (!SetInterceptor<string>("TransportIdentity", value, SetTransportIdentityImpl))
        {
          SetTransportIdentityImpl(value);
        }
      }
    }

    private string GetTransportIdentityImpl()
    {
      // String columns are read with nullability true, like the other optional columns, and the
      // result is cast straight to string.
      return (string)(GetColumnValue(TransportIdentityColumn, typeof(string), true));
    }

    private void SetTransportIdentityImpl(string value)
    {
      SetColumnValue(TransportIdentityColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn EndorsementDateColumn
    {
      get { return TypedTable.EndorsementDateColumn; }
    }

    /// <summary>
    /// Nullable DateTime. The getter asks GetColumnValue for the underlying DateTime type and casts
    /// the result to DateTime?.
    /// </summary>
    [DBDataType(typeof (System.DateTime))]
    public virtual System.DateTime? EndorsementDate
    {
      get
      {
        System.DateTime? pValue;
        if (GetInterceptor<System.DateTime?>("EndorsementDate", GetEndorsementDateImpl, out pValue))
        {
          return pValue;
        }
        return GetEndorsementDateImpl();
      }
      set
      {
        if (!SetInterceptor<System.DateTime?>("EndorsementDate", value, SetEndorsementDateImpl))
        {
          SetEndorsementDateImpl(value);
        }
      }
    }

    private System.DateTime? GetEndorsementDateImpl()
    {
      return (System.DateTime?)(GetColumnValue(EndorsementDateColumn, typeof(System.DateTime), true));
    }

    private void SetEndorsementDateImpl(System.DateTime? value)
    {
      // Passes the nullable value through unchanged, so assigning null goes to SetColumnValue as
      // null.
      SetColumnValue(EndorsementDateColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn EndorsementAuthorityColumn
    {
      get { return TypedTable.EndorsementAuthorityColumn; }
    }

    /// <summary>
    /// The 35-character limit is declared by attribute, as for EndorsementPlace; the setter does no
    /// length check of its own.
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof (string))]
    public virtual string EndorsementAuthority
    {
      get
      {
        string pValue;
        if (GetInterceptor<string>("EndorsementAuthority", GetEndorsementAuthorityImpl, out pValue))
        {
          return pValue;
        }
        return GetEndorsementAuthorityImpl();
      }
      set
      {
        if (!SetInterceptor<string>("EndorsementAuthority", value, SetEndorsementAuthorityImpl))
        {
          SetEndorsementAuthorityImpl(value);
        }
      }
    }

    private string GetEndorsementAuthorityImpl()
    {
      return (string)(GetColumnValue(EndorsementAuthorityColumn, typeof(string), true));
    }

    private void SetEndorsementAuthorityImpl(string value)
    {
      // Writes the string as given, including null or an empty string.
      SetColumnValue(EndorsementAuthorityColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn EndorsementPlaceColumn
    {
      get { return TypedTable.EndorsementPlaceColumn; }
    }

    [MaxTextLength(35)]
    [DBDataType(typeof (string))]
    public virtual string EndorsementPlace
    {
      get
      {
        string pValue;
        if (GetInterceptor<string>("EndorsementPlace", GetEndorsementPlaceImpl, out pValue))
        {
          return pValue;
        }
        return GetEndorsementPlaceImpl();
      }
      set
      {
        if (!SetInterceptor<string>("EndorsementPlace", value, SetEndorsementPlaceImpl))
        {
          SetEndorsementPlaceImpl(value);
        }
      }
    }

    private string GetEndorsementPlaceImpl()
    {
      return (string)(GetColumnValue(EndorsementPlaceColumn, typeof(string), true));
    }

    private void SetEndorsementPlaceImpl(string value)
    {
      // Writes the string as given; the attribute's 35-character limit is not enforced in this
      // code.
      SetColumnValue(EndorsementPlaceColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn
    {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// A non-nullable int with a public setter, so the stored row version can be overwritten
    /// through this property.
    /// </summary>
    [DBDataType(typeof (int))]
    public virtual int RowVersion
    {
      get
      {
        int pValue;
        if (GetInterceptor<int>("RowVersion", GetRowVersionImpl, out pValue))
        {
          return pValue;
        }
        return GetRowVersionImpl();
      }
      set
      {
        if (!SetInterceptor<int>("RowVersion", value, SetRowVersionImpl))
        {
          SetRowVersionImpl(value);
        }
      }
    }

    private int GetRowVersionImpl()
    {
      // Read with nullability false, like the other non-nullable columns, and cast straight to
      // int.
      return (int)(GetColumnValue(RowVersionColumn, typeof(int), false));
    }

    private void SetRowVersionImpl(int value)
    {
      SetColumnValue(RowVersionColumn, value);
    }

    #region Entity Columns

    /// <summary>
    /// Gets the <see cref="EntityColumn"/> for the associated table's primary key column.
    /// </summary>
    public static readonly EntityColumn NctsTranshipmentIDEntityColumn = new EntityColumn(typeof(NctsTranshipment), "NctsTranshipmentID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Gets the <see cref="EntityColumn"/> associated with the <see cref="EventID"/> column.
    /// </summary>
    public static readonly EntityColumn EventIDEntityColumn = new EntityColumn(typeof(NctsTranshipment), "EventID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Gets the <see cref="EntityColumn"/> associated with the <see cref="TransportCountryID"/> column.
    /// </summary>
    public static readonly EntityColumn TransportCountryIDEntityColumn = new EntityColumn(typeof(NctsTranshipment), "TransportCountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Gets the <see cref="EntityColumn"/> associated with the <see cref="EndorsementCountryID"/> column.
    /// </summary>
    public static readonly EntityColumn EndorsementCountryIDEntityColumn = new EntityColumn(typeof(NctsTranshipment), "EndorsementCountryID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Gets the <see cref="EntityColumn"/> associated with the <see cref="TransportIdentity"/> column.
    /// </summary>
    public static readonly EntityColumn TransportIdentityEntityColumn = new EntityColumn(typeof(NctsTranshipment), "TransportIdentity", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Gets the <see cref="EntityColumn"/> associated with the <see cref="EndorsementDate"/> column.
    /// </summary>
    public static readonly EntityColumn EndorsementDateEntityColumn = new EntityColumn(typeof(NctsTranshipment), "EndorsementDate", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Gets the <see cref="EntityColumn"/> associated with the <see cref="EndorsementAuthority"/> column.
    /// </summary>
    public static readonly EntityColumn EndorsementAuthorityEntityColumn = new EntityColumn(typeof(NctsTranshipment), "EndorsementAuthority", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Gets the <see cref="EntityColumn"/> associated with the <see cref="EndorsementPlace"/> column.
    /// </summary>
    public static readonly EntityColumn EndorsementPlaceEntityColumn = new EntityColumn(typeof(NctsTranshipment), "EndorsementPlace", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// Gets the <see cref="EntityColumn"/> associated with the <see cref="RowVersion"/> column.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(NctsTranshipment), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    #endregion
  }
}
