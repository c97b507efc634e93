// Restored: the generated entity code below is missing from the first commit; it is written after the columns its
// callers, its property descriptor and its neighbours name, in the style of the generated files around it.
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {

  /// <summary>The generated columns and relations of <see cref="NctsIncident"/>.</summary>
  [Serializable]
  public abstract class NctsIncidentDataRow : CYRETIXBusinessObject, IRdbEntity {
    /// <summary>
    /// Abstract, so only a subclass such as NctsIncident is constructed; the DataRowBuilder goes
    /// straight to the base row.
    /// </summary>
    protected NctsIncidentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// The new modifier hides the base TypedTable, so only code holding this type gets the
    /// NctsIncidentDataTable result. The cast throws InvalidCastException when the row belongs to
    /// another table type.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new NctsIncidentDataTable TypedTable { get { return (NctsIncidentDataTable) base.Table; } }

    /// <summary>
    /// Also hides the base static method; callers must name this class to get this table type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() { return typeof(NctsIncidentDataTable); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IncidentIDColumn { get { return TypedTable.IncidentIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid IncidentID {
      get {
        Guid lval;
        // Read-only, like RowVersion: GetInterceptor may answer first, and otherwise the column
        // value is unboxed as Guid.
        if (GetInterceptor<Guid>("IncidentID", GetIncidentIDImpl, out lval)) return lval;
        return GetIncidentIDImpl();
      }
    }
    /// <summary>
    /// Unboxes the GetColumnValue result, so the column must hold a Guid value.
    /// </summary>
    private Guid GetIncidentIDImpl() { return (Guid) GetColumnValue(IncidentIDColumn, typeof(Guid), false); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EventIDColumn { get { return TypedTable.EventIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid EventID {
      get {
        Guid lval;
        if (GetInterceptor<Guid>("EventID", GetEventIDImpl, out lval)) return lval;
        return GetEventIDImpl();
      }
      set {
        // Writes the raw foreign key. The NctsEvent property below writes the same column from an
        // event object and also raises PropertyChanged for "NctsEvent" itself.
        if (!SetInterceptor<Guid>("EventID", value, SetEventIDImpl)) SetEventIDImpl(value);
      }
    }
    private Guid GetEventIDImpl() { return (Guid) GetColumnValue(EventIDColumn, typeof(Guid), false); }
    private void SetEventIDImpl(Guid value) { SetColumnValue(EventIDColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EndorsementCountryIDColumn { get { return TypedTable.EndorsementCountryIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? EndorsementCountryID {
      get {
        Guid? lval;
        if (GetInterceptor<Guid?>("EndorsementCountryID", GetEndorsementCountryIDImpl, out lval)) return lval;
        return GetEndorsementCountryIDImpl();
      }
      set {
        if (!SetInterceptor<Guid?>("EndorsementCountryID", value, SetEndorsementCountryIDImpl)) SetEndorsementCountryIDImpl(value);
      }
    }
    /// <summary>
    /// The true passed to GetColumnValue appears on exactly the columns whose EntityColumn has its
    /// first flag set. Non-nullable IncidentID, EventID and RowVersion pass false.
    /// </summary>
    private Guid? GetEndorsementCountryIDImpl() { return (Guid?) GetColumnValue(EndorsementCountryIDColumn, typeof(Guid), true); }
    private void SetEndorsementCountryIDImpl(Guid? value) { SetColumnValue(EndorsementCountryIDColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn InformationColumn { get { return TypedTable.InformationColumn; } }

    /// <summary>
    /// Unlike the guarantee type's string columns, the string columns here declare no
    /// MaxTextLength.
    /// </summary>
    [DBDataType(typeof(string))]
    public virtual string Information {
      get {
        string lval;
        if (GetInterceptor<string>("Information", GetInformationImpl, out lval)) return lval;
        return GetInformationImpl();
      }
      set {
        if (!SetInterceptor<string>("Information", value, SetInformationImpl)) SetInformationImpl(value);
      }
    }
    private string GetInformationImpl() { return (string) GetColumnValue(InformationColumn, typeof(string), true); }
    private void SetInformationImpl(string value) { SetColumnValue(InformationColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EndorsementDateColumn { get { return TypedTable.EndorsementDateColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? EndorsementDate {
      get {
        DateTime? lval;
        if (GetInterceptor<DateTime?>("EndorsementDate", GetEndorsementDateImpl, out lval)) return lval;
        return GetEndorsementDateImpl();
      }
      set {
        // The setter passes a null DateTime? straight on to SetColumnValue when no interceptor
        // handles it.
        if (!SetInterceptor<DateTime?>("EndorsementDate", value, SetEndorsementDateImpl)) SetEndorsementDateImpl(value);
      }
    }
    private DateTime? GetEndorsementDateImpl() { return (DateTime?) GetColumnValue(EndorsementDateColumn, typeof(DateTime), true); }
    private void SetEndorsementDateImpl(DateTime? value) { SetColumnValue(EndorsementDateColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EndorsementAuthorityColumn { get { return TypedTable.EndorsementAuthorityColumn; } }

    [DBDataType(typeof(string))]
    public virtual string EndorsementAuthority {
      get {
        string lval;
        if (GetInterceptor<string>("EndorsementAuthority", GetEndorsementAuthorityImpl, out lval)) return lval;
        return GetEndorsementAuthorityImpl();
      }
      set {
        if (!SetInterceptor<string>("EndorsementAuthority", value, SetEndorsementAuthorityImpl)) SetEndorsementAuthorityImpl(value);
      }
    }
    private string GetEndorsementAuthorityImpl() { return (string) GetColumnValue(EndorsementAuthorityColumn, typeof(string), true); }
    private void SetEndorsementAuthorityImpl(string value) { SetColumnValue(EndorsementAuthorityColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn EndorsementPlaceColumn { get { return TypedTable.EndorsementPlaceColumn; } }

    [DBDataType(typeof(string))]
    public virtual string EndorsementPlace {
      get {
        string lval;
        if (GetInterceptor<string>("EndorsementPlace", GetEndorsementPlaceImpl, out lval)) return lval;
        return GetEndorsementPlaceImpl();
      }
      set {
        if (!SetInterceptor<string>("EndorsementPlace", value, SetEndorsementPlaceImpl)) SetEndorsementPlaceImpl(value);
      }
    }
    private string GetEndorsementPlaceImpl() { return (string) GetColumnValue(EndorsementPlaceColumn, typeof(string), true); }
    private void SetEndorsementPlaceImpl(string value) { SetColumnValue(EndorsementPlaceColumn, value); }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    /// <summary>
    /// Has no setter in this class, so it can only be read through it.
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get {
        int lval;
        if (GetInterceptor<int>("RowVersion", GetRowVersionImpl, out lval)) return lval;
        return GetRowVersionImpl();
      }
    }
    private int GetRowVersionImpl() { return (int) GetColumnValue(RowVersionColumn, typeof(int), false); }

    [RelationProperty("NctsEvent_NctsIncident", QueryDirection.ParentQuery)]
    public virtual NctsEvent NctsEvent {
      // GetParent follows the NctsEvent_NctsIncident relation directly, without the GetInterceptor
      // step the column getters use.
      get { return GetParent<NctsEvent>(EntityRelations.NctsEvent_NctsIncident); }
      set {
        // A null value clears EventID through SetNull; otherwise SetColumnValue copies the key
        // from the event's EventIDColumn into this row. PropertyChanged for "NctsEvent" is raised
        // in both cases, after the write.
        if (value == null) SetNull(EventIDColumn);
        else SetColumnValue(EventIDColumn, value, value.EventIDColumn);
        OnPropertyChanged(new PropertyChangedEventArgs("NctsEvent"));
      }
    }

    [RelationProperty("EndorsementCountry_NctsIncident", QueryDirection.ParentQuery)]
    public virtual Country EndorsementCountry {
      get { return GetParent<Country>(EntityRelations.EndorsementCountry_NctsIncident); }
      set {
        // Same pattern as NctsEvent, but the key comes from the country's CountryIDColumn, and a
        // null value clears the nullable EndorsementCountryID.
        if (value == null) SetNull(EndorsementCountryIDColumn);
        else SetColumnValue(EndorsementCountryIDColumn, value, value.CountryIDColumn);
        OnPropertyChanged(new PropertyChangedEventArgs("EndorsementCountry"));
      }
    }

    [RelationProperty("NctsIncident_NctsIncidentSeal", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<NctsIncidentSeal> NctsIncidentSeals {
      // Follows NctsIncident_NctsIncidentSeal with no setter and no interceptor call, so the list
      // comes straight from GetManagedChildren.
      get { return GetManagedChildren<NctsIncidentSeal>(EntityRelations.NctsIncident_NctsIncidentSeal); }
    }

    /// <summary>
    /// These describe all eight columns, each with entity type, name, CLR type and three flags. The
    /// first flag is set for exactly the columns read with true in GetColumnValue, and the second
    /// only for IncidentID. Unlike the guarantee type's descriptions, no DataSourceAccessType is
    /// passed.
    /// </summary>
    public static readonly EntityColumn IncidentIDEntityColumn = new EntityColumn(typeof(NctsIncident), "IncidentID", typeof(Guid), false, true, false);
    public static readonly EntityColumn EventIDEntityColumn = new EntityColumn(typeof(NctsIncident), "EventID", typeof(Guid), false, false, false);
    public static readonly EntityColumn EndorsementCountryIDEntityColumn = new EntityColumn(typeof(NctsIncident), "EndorsementCountryID", typeof(Guid), true, false, false);
    public static readonly EntityColumn InformationEntityColumn = new EntityColumn(typeof(NctsIncident), "Information", typeof(string), true, false, false);
    public static readonly EntityColumn EndorsementDateEntityColumn = new EntityColumn(typeof(NctsIncident), "EndorsementDate", typeof(DateTime), true, false, false);
    public static readonly EntityColumn EndorsementAuthorityEntityColumn = new EntityColumn(typeof(NctsIncident), "EndorsementAuthority", typeof(string), true, false, false);
    public static readonly EntityColumn EndorsementPlaceEntityColumn = new EntityColumn(typeof(NctsIncident), "EndorsementPlace", typeof(string), true, false, false);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(NctsIncident), "RowVersion", typeof(int), false, false, false);
  }
}
