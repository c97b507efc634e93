/*
 * Presents one row of a list view of NCTS movements as typed properties over a data row. Each
 * value property first offers its read to GetInterceptor, passing its name and its private Impl
 * reader as a delegate. Only when that call returns false does the property read the column itself
 * through GetColumnValue. MovementType and WriteOffDate add a matching SetInterceptor and
 * SetColumnValue path and are the only writable properties. Column objects are fetched on each
 * call from the owning ListNctsMovementViewDataTable through TypedTable, so the row must belong to
 * that table type. A parallel set of static EntityColumn descriptors covers the same twenty-four
 * columns.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.SqlClient;
  using System.ComponentModel;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using CYRETIX.Common;

/// <summary>
/// Abstract, with only a protected constructor, so every instance is a subclass row built from a
/// DataRowBuilder, the ADO.NET route by which a DataTable creates its own rows.
/// </summary>
[Serializable]
public abstract class ListNctsMovementViewDataRow : CYRETIXBusinessObject, IRdbEntity {
  
  /// <summary>
  /// Forwards the builder unchanged and adds no setup of its own. The builder ties the row to the
  /// table that issued it, and that table is what TypedTable later casts.
  /// </summary>
  protected ListNctsMovementViewDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
  
  }
  
  /// <summary>
  /// Casts the untyped Table on every call. If the row sits in a table of any other type, the cast
  /// throws InvalidCastException. Every ...Column property goes through here, so every value read
  /// and write depends on this cast succeeding.
  /// </summary>
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public ListNctsMovementViewDataTable TypedTable {
    get {
      return (ListNctsMovementViewDataTable)this.Table;
    }
  }
  
  /// <summary>
  /// Static, so callers can learn the matching table type without a row instance. It names the same
  /// type that TypedTable casts to, so the two must be changed together.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  public static Type GetTableType() {
    return typeof(ListNctsMovementViewDataTable);
  }
  
  /// <summary>
  /// Virtual, with an empty-string default that subclasses can override. No code in this class
  /// reads it.
  /// </summary>
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual string SqlWhereClause {
    get {
      return "";
    }
  }
  
  /// <summary>
  /// Virtual, with a default of false that subclasses can override, like SqlWhereClause. It is
  /// likewise not read anywhere in this class.
  /// </summary>
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual bool ForceSqlDistinct {
    get {
      return false;
    }
  }
  
  /// <summary>
  /// Each ...Column accessor is virtual and returns the column from TypedTable. The Impl methods
  /// read through these accessors rather than through the table, so a subclass that overrides one
  /// also changes which column the matching value property reads and writes.
  /// </summary>
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn MovementIDColumn {
    get {
      return TypedTable.MovementIDColumn;
    }
  }
  
  /// <summary>
  /// Every value property follows this read pattern. If GetInterceptor returns true, the value it
  /// placed in the out parameter is returned as is; otherwise the Impl method reads the column. The
  /// name is a plain string literal, so renaming the property without editing this literal leaves
  /// the compiler silent.
  /// </summary>
  [DBDataType(typeof(Guid))]
  public virtual Guid MovementID {
    get {
      // Passing GetMovementIDImpl as a delegate gives the interceptor access to the direct column
      // read, apart from the fallback call on the next line.
      Guid result; if(GetInterceptor<Guid>("MovementID", GetMovementIDImpl, out result)) { return result; }
      return GetMovementIDImpl();
    }
  }
  
  /// <summary>
  /// Non-nullable read: false is passed as the third GetColumnValue argument. The same is done for
  /// MovementType, IsDeleted and CreatedOn, the only other properties whose types cannot hold null.
  /// The direct unbox to Guid throws if GetColumnValue ever returns null.
  /// </summary>
  private Guid GetMovementIDImpl() {
    return (Guid)this.GetColumnValue(this.MovementIDColumn, typeof(Guid), false);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn MovementReferenceColumn {
    get {
      return TypedTable.MovementReferenceColumn;
    }
  }
  
  /// <summary>
  /// MaxTextLength records the declared width of each text column, here 21 characters. The getter
  /// itself neither trims nor checks the length of what it returns.
  /// </summary>
  [DBDataType(typeof(string)), MaxTextLength(21)]
  public virtual string MovementReference {
    get {
      string result; if(GetInterceptor<string>("MovementReference", GetMovementReferenceImpl, out result)) { return result; }
      return GetMovementReferenceImpl();
    }
  }
  
  private string GetMovementReferenceImpl() {
    // Nullable text reads pass true as the third argument. A cast of null to String simply yields
    // null, so a missing reference reaches the caller as null rather than as an exception.
    return (String)this.GetColumnValue(this.MovementReferenceColumn, typeof(string), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn LocalReferenceColumn {
    get {
      return TypedTable.LocalReferenceColumn;
    }
  }
  
  [DBDataType(typeof(string)), MaxTextLength(22)]
  public virtual string LocalReference {
    get {
      string result; if(GetInterceptor<string>("LocalReference", GetLocalReferenceImpl, out result)) { return result; }
      return GetLocalReferenceImpl();
    }
  }
  
  private string GetLocalReferenceImpl() {
    return (String)this.GetColumnValue(this.LocalReferenceColumn, typeof(string), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn TransportIdentityColumn {
    get {
      return TypedTable.TransportIdentityColumn;
    }
  }
  
  [DBDataType(typeof(string)), MaxTextLength(27)]
  public virtual string TransportIdentity {
    get {
      string result; if(GetInterceptor<string>("TransportIdentity", GetTransportIdentityImpl, out result)) { return result; }
      return GetTransportIdentityImpl();
    }
  }
  
  private string GetTransportIdentityImpl() {
    return (String)this.GetColumnValue(this.TransportIdentityColumn, typeof(string), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn TransportCountryCodeColumn {
    get {
      return TypedTable.TransportCountryCodeColumn;
    }
  }
  
  /// <summary>
  /// Declared width is 2, the same as DispatchCountryCode and DestinationCountryCode.
  /// TransportModeCode further down is declared with a width of 1.
  /// </summary>
  [DBDataType(typeof(string)), MaxTextLength(2)]
  public virtual string TransportCountryCode {
    get {
      string result; if(GetInterceptor<string>("TransportCountryCode", GetTransportCountryCodeImpl, out result)) { return result; }
      return GetTransportCountryCodeImpl();
    }
  }
  
  private string GetTransportCountryCodeImpl() {
    return (String)this.GetColumnValue(this.TransportCountryCodeColumn, typeof(string), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn TransportCountryNameColumn {
    get {
      return TypedTable.TransportCountryNameColumn;
    }
  }
  
  [DBDataType(typeof(string)), MaxTextLength(50)]
  public virtual string TransportCountryName {
    get {
      string result; if(GetInterceptor<string>("TransportCountryName", GetTransportCountryNameImpl, out result)) { return result; }
      return GetTransportCountryNameImpl();
    }
  }
  
  private string GetTransportCountryNameImpl() {
    return (String)this.GetColumnValue(this.TransportCountryNameColumn, typeof(string), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn TransportModeCodeColumn {
    get {
      return TypedTable.TransportModeCodeColumn;
    }
  }
  
  [DBDataType(typeof(string)), MaxTextLength(1)]
  public virtual string TransportModeCode {
    get {
      string result; if(GetInterceptor<string>("TransportModeCode", GetTransportModeCodeImpl, out result)) { return result; }
      return GetTransportModeCodeImpl();
    }
  }
  
  private string GetTransportModeCodeImpl() {
    return (String)this.GetColumnValue(this.TransportModeCodeColumn, typeof(string), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn TransportModeDescriptionColumn {
    get {
      return TypedTable.TransportModeDescriptionColumn;
    }
  }
  
  [DBDataType(typeof(string)), MaxTextLength(30)]
  public virtual string TransportModeDescription {
    get {
      string result; if(GetInterceptor<string>("TransportModeDescription", GetTransportModeDescriptionImpl, out result)) { return result; }
      return GetTransportModeDescriptionImpl();
    }
  }
  
  private string GetTransportModeDescriptionImpl() {
    return (String)this.GetColumnValue(this.TransportModeDescriptionColumn, typeof(string), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn ConsignorColumn {
    get {
      return TypedTable.ConsignorColumn;
    }
  }
  
  [DBDataType(typeof(string)), MaxTextLength(200)]
  public virtual string Consignor {
    get {
      string result; if(GetInterceptor<string>("Consignor", GetConsignorImpl, out result)) { return result; }
      return GetConsignorImpl();
    }
  }
  
  private string GetConsignorImpl() {
    return (String)this.GetColumnValue(this.ConsignorColumn, typeof(string), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn ConsigneeColumn {
    get {
      return TypedTable.ConsigneeColumn;
    }
  }
  
  [DBDataType(typeof(string)), MaxTextLength(200)]
  public virtual string Consignee {
    get {
      string result; if(GetInterceptor<string>("Consignee", GetConsigneeImpl, out result)) { return result; }
      return GetConsigneeImpl();
    }
  }
  
  private string GetConsigneeImpl() {
    return (String)this.GetColumnValue(this.ConsigneeColumn, typeof(string), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn StatusIDColumn {
    get {
      return TypedTable.StatusIDColumn;
    }
  }
  
  /// <summary>
  /// Unlike MovementID, this identifier is nullable. Its EntityColumn likewise passes true as the
  /// first flag where MovementID's passes false.
  /// </summary>
  [DBDataType(typeof(Guid))]
  public virtual Guid? StatusID {
    get {
      Guid? result; if(GetInterceptor<Guid?>("StatusID", GetStatusIDImpl, out result)) { return result; }
      return GetStatusIDImpl();
    }
  }
  
  private Guid? GetStatusIDImpl() {
    // typeof(Guid) names the underlying type even though the result is Guid?. The nullable shape
    // comes only from the cast, which turns a null return into a Guid? without a value.
    return (Guid?)this.GetColumnValue(this.StatusIDColumn, typeof(Guid), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn StatusColumn {
    get {
      return TypedTable.StatusColumn;
    }
  }
  
  [DBDataType(typeof(string)), MaxTextLength(100)]
  public virtual string Status {
    get {
      string result; if(GetInterceptor<string>("Status", GetStatusImpl, out result)) { return result; }
      return GetStatusImpl();
    }
  }
  
  private string GetStatusImpl() {
    return (String)this.GetColumnValue(this.StatusColumn, typeof(string), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn StatusDateTimeColumn {
    get {
      return TypedTable.StatusDateTimeColumn;
    }
  }
  
  [DBDataType(typeof(DateTime))]
  public virtual DateTime? StatusDateTime {
    get {
      DateTime? result; if(GetInterceptor<DateTime?>("StatusDateTime", GetStatusDateTimeImpl, out result)) { return result; }
      return GetStatusDateTimeImpl();
    }
  }
  
  /// <summary>
  /// Follows the same convention as StatusID: typeof(DateTime) is passed and the cast supplies the
  /// nullable wrapper.
  /// </summary>
  private DateTime? GetStatusDateTimeImpl() {
    return (DateTime?)this.GetColumnValue(this.StatusDateTimeColumn, typeof(DateTime), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn DispatchCountryCodeColumn {
    get {
      return TypedTable.DispatchCountryCodeColumn;
    }
  }
  
  [DBDataType(typeof(string)), MaxTextLength(2)]
  public virtual string DispatchCountryCode {
    get {
      string result; if(GetInterceptor<string>("DispatchCountryCode", GetDispatchCountryCodeImpl, out result)) { return result; }
      return GetDispatchCountryCodeImpl();
    }
  }
  
  private string GetDispatchCountryCodeImpl() {
    return (String)this.GetColumnValue(this.DispatchCountryCodeColumn, typeof(string), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn DispatchCountryNameColumn {
    get {
      return TypedTable.DispatchCountryNameColumn;
    }
  }
  
  [DBDataType(typeof(string)), MaxTextLength(50)]
  public virtual string DispatchCountryName {
    get {
      string result; if(GetInterceptor<string>("DispatchCountryName", GetDispatchCountryNameImpl, out result)) { return result; }
      return GetDispatchCountryNameImpl();
    }
  }
  
  private string GetDispatchCountryNameImpl() {
    return (String)this.GetColumnValue(this.DispatchCountryNameColumn, typeof(string), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn DestinationCountryCodeColumn {
    get {
      return TypedTable.DestinationCountryCodeColumn;
    }
  }
  
  [DBDataType(typeof(string)), MaxTextLength(2)]
  public virtual string DestinationCountryCode {
    get {
      string result; if(GetInterceptor<string>("DestinationCountryCode", GetDestinationCountryCodeImpl, out result)) { return result; }
      return GetDestinationCountryCodeImpl();
    }
  }
  
  private string GetDestinationCountryCodeImpl() {
    return (String)this.GetColumnValue(this.DestinationCountryCodeColumn, typeof(string), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn DestinationCountryNameColumn {
    get {
      return TypedTable.DestinationCountryNameColumn;
    }
  }
  
  [DBDataType(typeof(string)), MaxTextLength(50)]
  public virtual string DestinationCountryName {
    get {
      string result; if(GetInterceptor<string>("DestinationCountryName", GetDestinationCountryNameImpl, out result)) { return result; }
      return GetDestinationCountryNameImpl();
    }
  }
  
  private string GetDestinationCountryNameImpl() {
    return (String)this.GetColumnValue(this.DestinationCountryNameColumn, typeof(string), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn MovementTypeColumn {
    get {
      return TypedTable.MovementTypeColumn;
    }
  }
  
  /// <summary>
  /// One of the two settable properties. Its int type forces the non-nullable read path, so the
  /// column must hold a value whenever the getter runs.
  /// </summary>
  [DBDataType(typeof(Int32))]
  public virtual int MovementType {
    get {
      int result; if(GetInterceptor<int>("MovementType", GetMovementTypeImpl, out result)) { return result; }
      return GetMovementTypeImpl();
    }
    // The write mirrors the read. SetInterceptor receives the name, the new value and the Impl
    // delegate. Only when it returns false does SetMovementTypeImpl store the value; a true return
    // skips the direct store entirely.
    set {
      if (!SetInterceptor<int>("MovementType", value, SetMovementTypeImpl)) {
        SetMovementTypeImpl(value);
      }
    }
  }
  
  private int GetMovementTypeImpl() {
    return (Int32)this.GetColumnValue(this.MovementTypeColumn, typeof(int), false);
  }
  
  /// <summary>
  /// Stores the value through SetColumnValue with no range check here. Being an int, the value can
  /// never be null.
  /// </summary>
  private void SetMovementTypeImpl(int value) {
    this.SetColumnValue(this.MovementTypeColumn, value);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn WriteOffDateColumn {
    get {
      return TypedTable.WriteOffDateColumn;
    }
  }
  
  [DBDataType(typeof(DateTime))]
  public virtual DateTime? WriteOffDate {
    get {
      DateTime? result; if(GetInterceptor<DateTime?>("WriteOffDate", GetWriteOffDateImpl, out result)) { return result; }
      return GetWriteOffDateImpl();
    }
    // Unlike MovementType, a null value is accepted here and passed on unchanged, because both the
    // property and its EntityColumn are nullable.
    set {
      if (!SetInterceptor<DateTime?>("WriteOffDate", value, SetWriteOffDateImpl)) {
        SetWriteOffDateImpl(value);
      }
    }
  }
  
  private DateTime? GetWriteOffDateImpl() {
    return (DateTime?)this.GetColumnValue(this.WriteOffDateColumn, typeof(DateTime), true);
  }
  
  /// <summary>
  /// Passes the DateTime? on as is. Clearing WriteOffDate therefore means assigning null through
  /// the setter, which still goes through SetInterceptor first.
  /// </summary>
  private void SetWriteOffDateImpl(DateTime? value) {
    this.SetColumnValue(this.WriteOffDateColumn, value);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn IsDeletedColumn {
    get {
      return TypedTable.IsDeletedColumn;
    }
  }
  
  /// <summary>
  /// A read-only, non-nullable flag. The getter only reports the column value and does not hide or
  /// filter rows where it is true.
  /// </summary>
  [DBDataType(typeof(Boolean))]
  public virtual bool IsDeleted {
    get {
      bool result; if(GetInterceptor<bool>("IsDeleted", GetIsDeletedImpl, out result)) { return result; }
      return GetIsDeletedImpl();
    }
  }
  
  private bool GetIsDeletedImpl() {
    // The non-nullable path again: the unbox to bool requires a value in the column.
    return (bool)this.GetColumnValue(this.IsDeletedColumn, typeof(bool), false);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn CreatedByColumn {
    get {
      return TypedTable.CreatedByColumn;
    }
  }
  
  [DBDataType(typeof(string)), MaxTextLength(50)]
  public virtual string CreatedBy {
    get {
      string result; if(GetInterceptor<string>("CreatedBy", GetCreatedByImpl, out result)) { return result; }
      return GetCreatedByImpl();
    }
  }
  
  private string GetCreatedByImpl() {
    return (String)this.GetColumnValue(this.CreatedByColumn, typeof(string), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn CreatedOnColumn {
    get {
      return TypedTable.CreatedOnColumn;
    }
  }
  
  /// <summary>
  /// CreatedOn is non-nullable while ModifiedOn is DateTime?. This difference is matched by the
  /// false and true first flags of their EntityColumns.
  /// </summary>
  [DBDataType(typeof(DateTime))]
  public virtual DateTime CreatedOn {
    get {
      DateTime result; if(GetInterceptor<DateTime>("CreatedOn", GetCreatedOnImpl, out result)) { return result; }
      return GetCreatedOnImpl();
    }
  }
  
  private DateTime GetCreatedOnImpl() {
    // The non-nullable DateTime read, paired with false as the third argument, as for MovementID.
    return (DateTime)this.GetColumnValue(this.CreatedOnColumn, typeof(DateTime), false);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn ModifiedByColumn {
    get {
      return TypedTable.ModifiedByColumn;
    }
  }
  
  [DBDataType(typeof(string)), MaxTextLength(50)]
  public virtual string ModifiedBy {
    get {
      string result; if(GetInterceptor<string>("ModifiedBy", GetModifiedByImpl, out result)) { return result; }
      return GetModifiedByImpl();
    }
  }
  
  private string GetModifiedByImpl() {
    return (String)this.GetColumnValue(this.ModifiedByColumn, typeof(string), true);
  }
  
  [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn ModifiedOnColumn {
    get {
      return TypedTable.ModifiedOnColumn;
    }
  }
  
  [DBDataType(typeof(DateTime))]
  public virtual DateTime? ModifiedOn {
    get {
      DateTime? result; if(GetInterceptor<DateTime?>("ModifiedOn", GetModifiedOnImpl, out result)) { return result; }
      return GetModifiedOnImpl();
    }
  }
  
  private DateTime? GetModifiedOnImpl() {
    return (DateTime?)this.GetColumnValue(this.ModifiedOnColumn, typeof(DateTime), true);
  }
  
  /// <summary>
  /// Static readonly descriptors, built once per type when the type is initialized. Each gives the
  /// ListNctsMovementView type, a column name, its CLR type, three flags and an access type. The
  /// first flag is false for exactly four columns: MovementID, MovementType, IsDeleted and
  /// CreatedOn, the four with non-nullable properties. The second flag is true only here, for
  /// MovementID. The third flag is false on every descriptor.
  /// </summary>
  public static readonly EntityColumn MovementIDEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "MovementID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
  
  /// <summary>
  /// The name strings repeat the property names exactly. Like the GetInterceptor keys, they are
  /// plain literals that the compiler does not link to the properties.
  /// </summary>
  public static readonly EntityColumn MovementReferenceEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "MovementReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn LocalReferenceEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "LocalReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn TransportIdentityEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "TransportIdentity", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn TransportCountryCodeEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "TransportCountryCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn TransportCountryNameEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "TransportCountryName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn TransportModeCodeEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "TransportModeCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn TransportModeDescriptionEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "TransportModeDescription", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn ConsignorEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "Consignor", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn ConsigneeEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "Consignee", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
  
  /// <summary>
  /// The CLR type given here is Guid, not Guid?. Nullability is carried only by the first flag,
  /// following the same convention as the typeof arguments in the Impl readers.
  /// </summary>
  public static readonly EntityColumn StatusIDEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "StatusID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn StatusEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "Status", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn StatusDateTimeEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "StatusDateTime", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn DispatchCountryCodeEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "DispatchCountryCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn DispatchCountryNameEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "DispatchCountryName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn DestinationCountryCodeEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "DestinationCountryCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn DestinationCountryNameEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "DestinationCountryName", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
  
  /// <summary>
  /// int with the first flag false, in step with the false third argument in GetMovementTypeImpl.
  /// </summary>
  public static readonly EntityColumn MovementTypeEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "MovementType", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn WriteOffDateEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "WriteOffDate", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
  
  /// <summary>
  /// bool with the first flag false, matching the non-nullable IsDeleted getter.
  /// </summary>
  public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "CreatedBy", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
  
  /// <summary>
  /// DateTime with the first flag false, in step with the non-nullable CreatedOn property.
  /// </summary>
  public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
  
  public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "ModifiedBy", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
  
  /// <summary>
  /// A new column needs a ...Column accessor, a value property with its Impl method and a
  /// descriptor like this one. Its nullability flag must stay in step with the third GetColumnValue
  /// argument and with the property type.
  /// </summary>
  public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ListNctsMovementView), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
}
}
