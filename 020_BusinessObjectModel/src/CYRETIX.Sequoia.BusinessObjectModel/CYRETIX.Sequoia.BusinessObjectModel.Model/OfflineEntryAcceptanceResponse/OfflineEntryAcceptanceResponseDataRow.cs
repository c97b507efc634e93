/*
 * Typed row for an acceptance response. It holds a Guid key, a Guid link to the parent
 * OfflineEntryResponse, three nullable record counts, a declaration reference and an acceptance
 * timestamp. Public properties hand their names and private Impl delegates to
 * InterceptableGet/InterceptableSet, and the Impls read or write columns taken from TypedTable.
 * The parent can be set as an entity through OfflineEntryResponse or as a raw Guid through
 * OfflineEntryResponseID; both write OfflineEntryResponseIDColumn. InitValues resets the optional
 * value columns to null, and Init writes Guid.Empty to the foreign key before the base
 * initialisation runs.
 */
using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  public abstract class OfflineEntryAcceptanceResponseDataRow : CYRETIXBusinessObject, IRdbEntity {
    #region Collections & References
  
    /// <summary>
    /// Parent side of the acceptance relation. Its name matches the ChildQuery attribute on
    /// OfflineEntryResponseDataRow.OfflineEntryAcceptanceResponses.
    /// </summary>
    [RelationProperty("OfflineEntryResponse_OfflineEntryAcceptanceResponse", QueryDirection.ParentQuery)]
    public virtual OfflineEntryResponse OfflineEntryResponse {
      get {
        return InterceptableGet<OfflineEntryResponse>("OfflineEntryResponse", GetOfflineEntryResponseImpl);
      }
      set {
        InterceptableSet<OfflineEntryResponse>("OfflineEntryResponse", value, SetOfflineEntryResponseImpl);
      }
    }
  
    /// <summary>
    /// Resolves the parent through GetParent over the named relation with the persistence manager's
    /// default query strategy.
    /// </summary>
    private OfflineEntryResponse GetOfflineEntryResponseImpl() {
      return GetParent<OfflineEntryResponse>(EntityRelations.OfflineEntryResponse_OfflineEntryAcceptanceResponse, PersistenceManager.DefaultQueryStrategy);
    }
  
    /// <summary>
    /// Null clears the foreign key with SetNull. Otherwise the overload that takes the parent and
    /// its key column copies that key into this row. The change notification is raised either way.
    /// </summary>
    private void SetOfflineEntryResponseImpl(OfflineEntryResponse value) {
      if (value == null) { 
        SetNull(OfflineEntryResponseIDColumn);
      } else {
        SetColumnValue(OfflineEntryResponseIDColumn, value, value.OfflineEntryResponseIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("OfflineEntryResponse"));
    }
  
    #endregion Collections & References

    #region Columns
    /// <summary>
    ///  Gets the map of entity columns
    /// </summary>
    public static readonly EntityColumn OfflineEntryAcceptanceResponseIDEntityColumn = new EntityColumn(typeof(OfflineEntryAcceptanceResponse), "OfflineEntryAcceptanceResponseID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Every definition names the concrete OfflineEntryAcceptanceResponse type. The second flag is
    /// true only on the key column above, and the first flag is true only on the three int? count
    /// columns.
    /// </summary>
    public static readonly EntityColumn OfflineEntryResponseIDEntityColumn = new EntityColumn(typeof(OfflineEntryAcceptanceResponse), "OfflineEntryResponseID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RecordsTotalEntityColumn = new EntityColumn(typeof(OfflineEntryAcceptanceResponse), "RecordsTotal", typeof(int?), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RecordsAcceptedEntityColumn = new EntityColumn(typeof(OfflineEntryAcceptanceResponse), "RecordsAccepted", typeof(int?), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RecordsRejectedEntityColumn = new EntityColumn(typeof(OfflineEntryAcceptanceResponse), "RecordsRejected", typeof(int?), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DeclarationReferenceEntityColumn = new EntityColumn(typeof(OfflineEntryAcceptanceResponse), "DeclarationReference", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DateTimeAcceptedEntityColumn = new EntityColumn(typeof(OfflineEntryAcceptanceResponse), "DateTimeAccepted", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);

    public virtual DataColumn OfflineEntryAcceptanceResponseIDColumn {
      get { return TypedTable.OfflineEntryAcceptanceResponseIDColumn; }
    }
    
    [DBDataType(typeof(Guid))]
    public virtual Guid OfflineEntryAcceptanceResponseID {
      get {
        return InterceptableGet<Guid>("OfflineEntryAcceptanceResponseID", GetOfflineEntryAcceptanceResponseIDImpl);
      }
    }
        
    public virtual DataColumn OfflineEntryResponseIDColumn {
      get { return TypedTable.OfflineEntryResponseIDColumn; }
    }
    
    /// <summary>
    /// Writes the same column as the OfflineEntryResponse setter, but SetOfflineEntryResponseIDImpl
    /// raises no OfflineEntryResponse change notification itself.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid OfflineEntryResponseID {
      get {
        return InterceptableGet<Guid>("OfflineEntryResponseID", GetOfflineEntryResponseIDImpl);
      }
      set {
        InterceptableSet<Guid>("OfflineEntryResponseID", value, SetOfflineEntryResponseIDImpl);
      }
    }

    public virtual DataColumn RecordsTotalColumn {
      get { return TypedTable.RecordsTotalColumn; }
    }
    
    /// <summary>
    /// Nullable count. Its getter casts to int?, which accepts a null result, unlike the Guid and
    /// DateTime getters in this class.
    /// </summary>
    [DBDataType(typeof(int?))]
    public virtual int? RecordsTotal {
      get {
        return InterceptableGet<int?>("RecordsTotal", GetRecordsTotalImpl);
      }
      set {
        InterceptableSet<int?>("RecordsTotal", value, SetRecordsTotalImpl);
      }
    }

    public virtual DataColumn RecordsAcceptedColumn {
      get { return TypedTable.RecordsAcceptedColumn; }
    }
    
    /// <summary>
    /// Stored independently of RecordsTotal and RecordsRejected; nothing in this class relates the
    /// three counts to each other.
    /// </summary>
    [DBDataType(typeof(int?))]
    public virtual int? RecordsAccepted {
      get {
        return InterceptableGet<int?>("RecordsAccepted", GetRecordsAcceptedImpl);
      }
      set {
        InterceptableSet<int?>("RecordsAccepted", value, SetRecordsAcceptedImpl);
      }
    }

    public virtual DataColumn RecordsRejectedColumn {
      get { return TypedTable.RecordsRejectedColumn; }
    }
    
    [DBDataType(typeof(int?))]
    public virtual int? RecordsRejected {
      get {
        return InterceptableGet<int?>("RecordsRejected", GetRecordsRejectedImpl);
      }
      set {
        InterceptableSet<int?>("RecordsRejected", value, SetRecordsRejectedImpl);
      }
    }

    public virtual DataColumn DeclarationReferenceColumn {
      get { return TypedTable.DeclarationReferenceColumn; }
    }
    
    /// <summary>
    /// 35 is the declared limit. SetDeclarationReferenceImpl stores the value without checking its
    /// length.
    /// </summary>
    [MaxTextLength(35)]
    [DBDataType(typeof(string))]
    public virtual string DeclarationReference {
      get {
        return InterceptableGet<string>("DeclarationReference", GetDeclarationReferenceImpl);
      }
      set {
        InterceptableSet<string>("DeclarationReference", value, SetDeclarationReferenceImpl);
      }
    }

    public virtual DataColumn DateTimeAcceptedColumn {
      get { return TypedTable.DateTimeAcceptedColumn; }
    }
    
    /// <summary>
    /// Non-nullable, and InitValues leaves it untouched. The (DateTime) cast in
    /// GetDateTimeAcceptedImpl would throw if GetColumnValue returned null.
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime DateTimeAccepted {
      get {
        return InterceptableGet<DateTime>("DateTimeAccepted", GetDateTimeAcceptedImpl);
      }
      set {
        InterceptableSet<DateTime>("DateTimeAccepted", value, SetDateTimeAcceptedImpl);
      }
    }

    #endregion Columns

    #region .ctor
    /// <summary>
    /// Construct an OfflineEntryAcceptanceResponse row from a <see cref="DataRowBuilder"/>.
    /// </summary>
    /// <param name="pRowBuilder">A DataRowBuilder instance.</param>
    protected OfflineEntryAcceptanceResponseDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
    #endregion .ctor

    #region Properties
    /// <summary>
    ///  Gets the typed table this entity is associated with.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public OfflineEntryAcceptanceResponseDataTable TypedTable {
      // Direct cast: a row placed in any other table type throws InvalidCastException here, and
      // each *Column property of this row depends on it.
      get { return (OfflineEntryAcceptanceResponseDataTable) Table; }
    }

    
    /// <summary>
    ///  For internal use only.
    /// </summary>
    /// <returns></returns>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(OfflineEntryAcceptanceResponseDataTable);
    }

    /// <summary>
    ///  For internal use only.  Gets the extra SQL where clause
    /// </summary>
    [Browsable(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }
    
    /// <summary>
    ///  For internal use only.  Gets if SQL distinct should always be used for the entity.
    /// </summary>
    [Browsable(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    #endregion Properties
    #region Init
    
    /// <summary>
    /// Initialize value columns to defaults.
    /// </summary>
    public override void InitValues() {
      // Base defaults are applied first. The four optional columns are then set to null through
      // the public setters, so each write goes through InterceptableSet like any other assignment.
      // OfflineEntryResponseID and DateTimeAccepted are not touched here.
      base.InitValues();
      RecordsTotal = null;
      RecordsAccepted = null;
      RecordsRejected = null;
      DeclarationReference = null;
    }
    
    /// <summary>
    /// Initialize freezable columns to defaults.  (Only DBNull columns can be modified).
    /// </summary>
    public override void Init() {
      // The foreign key gets Guid.Empty before base.Init runs, so that call already finds a value
      // in the column. Moving this line after base.Init would change what base.Init sees.
      OfflineEntryResponseID = System.Guid.Empty;
      base.Init();
    }
    #endregion Init
    #region Column Property Getters and Setters
        
    /// <summary>
    /// (Guid) unboxing throws if GetColumnValue returns null; the same holds for
    /// GetOfflineEntryResponseIDImpl below.
    /// </summary>
    private Guid GetOfflineEntryAcceptanceResponseIDImpl() {
        return (Guid) GetColumnValue(OfflineEntryAcceptanceResponseIDColumn, typeof(Guid), false);
    }
    
    private Guid GetOfflineEntryResponseIDImpl() {
        return (Guid) GetColumnValue(OfflineEntryResponseIDColumn, typeof(Guid), false);
    }
    
    private void SetOfflineEntryResponseIDImpl(Guid value) {
      SetColumnValue(OfflineEntryResponseIDColumn, value);
    }

    /// <summary>
    /// If GetColumnValue returns null, the cast yields a null count rather than throwing; the same
    /// holds for the accepted and rejected getters.
    /// </summary>
    private int? GetRecordsTotalImpl() {
        return (int?) GetColumnValue(RecordsTotalColumn, typeof(int?), false);
    }
    
    private void SetRecordsTotalImpl(int? value) {
      SetColumnValue(RecordsTotalColumn, value);
    }

    private int? GetRecordsAcceptedImpl() {
        return (int?) GetColumnValue(RecordsAcceptedColumn, typeof(int?), false);
    }
    
    private void SetRecordsAcceptedImpl(int? value) {
      SetColumnValue(RecordsAcceptedColumn, value);
    }

    private int? GetRecordsRejectedImpl() {
        return (int?) GetColumnValue(RecordsRejectedColumn, typeof(int?), false);
    }
    
    private void SetRecordsRejectedImpl(int? value) {
      SetColumnValue(RecordsRejectedColumn, value);
    }

    private string GetDeclarationReferenceImpl() {
        return (string) GetColumnValue(DeclarationReferenceColumn, typeof(string), false);
    }
    
    private void SetDeclarationReferenceImpl(string value) {
      SetColumnValue(DeclarationReferenceColumn, value);
    }

    private DateTime GetDateTimeAcceptedImpl() {
        return (DateTime) GetColumnValue(DateTimeAcceptedColumn, typeof(DateTime), false);
    }
    
    private void SetDateTimeAcceptedImpl(DateTime value) {
      SetColumnValue(DateTimeAcceptedColumn, value);
    }

    #endregion Column Property Getters and Setters
  }
}
