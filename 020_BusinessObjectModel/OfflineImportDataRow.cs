namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Data.SqlClient;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Represents indivual rows within the OfflineImportDataTable table.  
  /// </summary>
  [Serializable]
  public abstract class OfflineImportDataRow : CYRETIXBusinessObject, IRdbEntity {
    /// <summary>
    /// Internal constructor, can not be called publicly.
    /// </summary>
    protected OfflineImportDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    /// <summary><see cref="IRdbEntity.TypedTable"/></summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public OfflineImportDataTable TypedTable {
      get {
        return (OfflineImportDataTable)this.Table;
      }
    }
    /// <summary>
    /// Get the Type instance for the associated <see cref="DataTable"/> subclass.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public static System.Type GetTableType() {
      return typeof(OfflineImportDataTable);
    }

    /// <summary><see cref="IRdbEntity.SqlWhereClause"/></summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }
    /// <summary><see cref="IRdbEntity.ForceSqlDistinct"/></summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }

    /// <summary>
    /// Navigate to all <see cref="Account"/>(s)
    /// related to this element through the <see
    /// cref="EntityRelationNames.Account_OfflineImport">Account_OfflineImport</see>
    /// relation.
    /// </summary>
    [RelationProperty("Account_OfflineImport", QueryDirection.ParentQuery)]
    public virtual Account Account {
      get {
        Account retrieveEntity;
        if (GetInterceptor<Account>("Account", GetAccountImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetAccountImpl();
      }
      set {
        if (!SetInterceptor<Account>("Account", value, SetAccountImpl)) { SetAccountImpl(value); }
      }
    }
    private Account GetAccountImpl()  {
      return GetParent<Account>(EntityRelations.Account_OfflineImport, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetAccountImpl(Account value) {
      if (value == null) {
        SetNull(AuthorisedTraderIDColumn);
      }
      else {
        this.SetColumnValue(AuthorisedTraderIDColumn, value, value.AccountIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Account"));
    }
    /// <summary>
    /// Navigate to all <see cref="Declaration"/>(s)
    /// related to this element through the <see
    /// cref="EntityRelationNames.Declaration_OfflineImport">Declaration_OfflineImport</see>
    /// relation.
    /// </summary>
    [RelationProperty("Declaration_OfflineImport", QueryDirection.ParentQuery)]
    public virtual Declaration Declaration {
      get {
        Declaration retrieveEntity;
        if (GetInterceptor<Declaration>("Declaration", GetDeclarationImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetDeclarationImpl();
      }
      set {
        if (!SetInterceptor<Declaration>("Declaration", value, SetDeclarationImpl)) { SetDeclarationImpl(value); }
      }
    }
    private Declaration GetDeclarationImpl()  {
      return GetParent<Declaration>(EntityRelations.Declaration_OfflineImport, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetDeclarationImpl(Declaration value) {
      if (value == null) {
        SetNull(DeclarationIDColumn);
      }
      else {
        this.SetColumnValue(DeclarationIDColumn, value, value.DeclarationIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Declaration"));
    }
    /// <summary>
    /// Navigate to all <see cref="DeclarationType"/>(s)
    /// related to this element through the <see
    /// cref="EntityRelationNames.DeclarationType_OfflineImport">DeclarationType_OfflineImport</see>
    /// relation.
    /// </summary>
    [RelationProperty("DeclarationType_OfflineImport", QueryDirection.ParentQuery)]
    public virtual DeclarationType DeclarationType {
      get {
        DeclarationType retrieveEntity;
        if (GetInterceptor<DeclarationType>("DeclarationType", GetDeclarationTypeImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetDeclarationTypeImpl();
      }
      set {
        if (!SetInterceptor<DeclarationType>("DeclarationType", value, SetDeclarationTypeImpl)) { SetDeclarationTypeImpl(value); }
      }
    }
    private DeclarationType GetDeclarationTypeImpl()  {
      return GetParent<DeclarationType>(EntityRelations.DeclarationType_OfflineImport, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetDeclarationTypeImpl(DeclarationType value) {
      if (value == null) {
        SetNull(DeclarationSubTypeIDColumn);
      }
      else {
        this.SetColumnValue(DeclarationSubTypeIDColumn, value, value.DeclarationTypeIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DeclarationType"));
    }
    /// <summary>
    /// Navigate to all <see cref="WarehousePremises"/>(s)
    /// related to this element through the <see
    /// cref="EntityRelationNames.WarehousePremises_OfflineImport">WarehousePremises_OfflineImport</see>
    /// relation.
    /// </summary>
    [RelationProperty("WarehousePremises_OfflineImport", QueryDirection.ParentQuery)]
    public virtual WarehousePremises WarehousePremises {
      get {
        WarehousePremises retrieveEntity;
        if (GetInterceptor<WarehousePremises>("WarehousePremises", GetWarehousePremisesImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetWarehousePremisesImpl();
      }
      set {
        if (!SetInterceptor<WarehousePremises>("WarehousePremises", value, SetWarehousePremisesImpl)) { SetWarehousePremisesImpl(value); }
      }
    }
    private WarehousePremises GetWarehousePremisesImpl()  {
      return GetParent<WarehousePremises>(EntityRelations.WarehousePremises_OfflineImport, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetWarehousePremisesImpl(WarehousePremises value) {
      if (value == null) {
        SetNull(WarehousePremesisIDColumn);
      }
      else {
        this.SetColumnValue(WarehousePremesisIDColumn, value, value.WarehousePremisesIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("WarehousePremises"));
    }
    /// <summary>
    /// Navigate to all <see cref="CustomsWarehouseSite"/>(s)
    /// related to this element through the <see
    /// cref="EntityRelationNames.CustomsWarehouseSite_OfflineImport">CustomsWarehouseSite_OfflineImport</see>
    /// relation.
    /// </summary>
    [RelationProperty("CustomsWarehouseSite_OfflineImport", QueryDirection.ParentQuery)]
    public virtual CustomsWarehouseSite CustomsWarehouseSite {
      get {
        CustomsWarehouseSite retrieveEntity;
        if (GetInterceptor<CustomsWarehouseSite>("CustomsWarehouseSite", GetCustomsWarehouseSiteImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetCustomsWarehouseSiteImpl();
      }
      set {
        if (!SetInterceptor<CustomsWarehouseSite>("CustomsWarehouseSite", value, SetCustomsWarehouseSiteImpl)) { SetCustomsWarehouseSiteImpl(value); }
      }
    }
    private CustomsWarehouseSite GetCustomsWarehouseSiteImpl()  {
      return GetParent<CustomsWarehouseSite>(EntityRelations.CustomsWarehouseSite_OfflineImport, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetCustomsWarehouseSiteImpl(CustomsWarehouseSite value) {
      if (value == null) {
        SetNull(WarehouseSiteIDColumn);
      }
      else {
        this.SetColumnValue(WarehouseSiteIDColumn, value, value.CustomsWarehouseSiteIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CustomsWarehouseSite"));
    }
    /// <summary>
    /// Contains the <see cref="EntityColumn"/> for the OfflineImportID value.
    /// </summary>
    public static readonly EntityColumn OfflineImportIDEntityColumn = new EntityColumn(typeof(OfflineImport), "OfflineImportID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadOnly);
    /// <summary>
    /// Get the value of the OfflineImportDataTable.OfflineImportIDColumn column as a
    /// <see cref="System.Guid"/> (invariant).
    /// </summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn OfflineImportIDColumn {
      get {
        return TypedTable.OfflineImportIDColumn;
      }
    }
    /// <summary>
    /// Get the value of the OfflineImportDataTable.OfflineImportIDColumn column as a
    /// <see cref="System.Guid"/> (invariant).
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid OfflineImportID {
      get {
        System.Guid retrieveEntity;
        if (GetInterceptor<System.Guid>("OfflineImportID", GetOfflineImportIDImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetOfflineImportIDImpl();
      }
    }
    private System.Guid GetOfflineImportIDImpl() {
      return (System.Guid)this.GetColumnValue(OfflineImportIDColumn, typeof(System.Guid), false);
    }
    /// <summary>
    /// Contains the <see cref="EntityColumn"/> for the DeclarationID value.
    /// </summary>
    public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(OfflineImport), "DeclarationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadOnly);
    /// <summary>
    /// Get the value of the OfflineImportDataTable.DeclarationIDColumn column as a
    /// <see cref="System.Guid"/> (invariant).
    /// </summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn DeclarationIDColumn {
      get {
        return TypedTable.DeclarationIDColumn;
      }
    }
    /// <summary>
    /// Get the value of the OfflineImportDataTable.DeclarationIDColumn column as a
    /// <see cref="System.Guid"/> (invariant).
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid DeclarationID {
      get {
        System.Guid retrieveEntity;
        if (GetInterceptor<System.Guid>("DeclarationID", GetDeclarationIDImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetDeclarationIDImpl();
      }
    }
    private System.Guid GetDeclarationIDImpl() {
      return (System.Guid)this.GetColumnValue(DeclarationIDColumn, typeof(System.Guid), false);
    }
    /// <summary>
    /// Contains the <see cref="EntityColumn"/> for the DeclarationSubTypeID value.
    /// </summary>
    public static readonly EntityColumn DeclarationSubTypeIDEntityColumn = new EntityColumn(typeof(OfflineImport), "DeclarationSubTypeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadOnly);
    /// <summary>
    /// Get the value of the OfflineImportDataTable.DeclarationSubTypeIDColumn column as a
    /// <see cref="System.Guid"/> (invariant).
    /// </summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn DeclarationSubTypeIDColumn {
      get {
        return TypedTable.DeclarationSubTypeIDColumn;
      }
    }
    /// <summary>
    /// Get the value of the OfflineImportDataTable.DeclarationSubTypeIDColumn column as a
    /// <see cref="System.Guid"/> (invariant).
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid DeclarationSubTypeID {
      get {
        System.Guid retrieveEntity;
        if (GetInterceptor<System.Guid>("DeclarationSubTypeID", GetDeclarationSubTypeIDImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetDeclarationSubTypeIDImpl();
      }
    }
    private System.Guid GetDeclarationSubTypeIDImpl() {
      return (System.Guid)this.GetColumnValue(DeclarationSubTypeIDColumn, typeof(System.Guid), false);
    }
    /// <summary>
    /// Contains the <see cref="EntityColumn"/> for the AuthorisedTraderID value.
    /// </summary>
    public static readonly EntityColumn AuthorisedTraderIDEntityColumn = new EntityColumn(typeof(OfflineImport), "AuthorisedTraderID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadOnly);
    /// <summary>
    /// Get the value of the OfflineImportDataTable.AuthorisedTraderIDColumn column as a
    /// <see cref="Nullable{System.Guid}"/> (invariant).
    /// </summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn AuthorisedTraderIDColumn {
      get {
        return TypedTable.AuthorisedTraderIDColumn;
      }
    }
    /// <summary>
    /// Get the value of the OfflineImportDataTable.AuthorisedTraderIDColumn column as a
    /// <see cref="Nullable{System.Guid}"/> (invariant).
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual Nullable<System.Guid> AuthorisedTraderID {
      get {
        Nullable<System.Guid> retrieveEntity;
        if (GetInterceptor<Nullable<System.Guid>>("AuthorisedTraderID", GetAuthorisedTraderIDImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetAuthorisedTraderIDImpl();
      }
    }
    private Nullable<System.Guid> GetAuthorisedTraderIDImpl() {
      return (System.Nullable<System.Guid>)this.GetColumnValue(AuthorisedTraderIDColumn, typeof(System.Guid), true);
    }
    /// <summary>
    /// Contains the <see cref="EntityColumn"/> for the WarehousePremesisID value.
    /// </summary>
    public static readonly EntityColumn WarehousePremesisIDEntityColumn = new EntityColumn(typeof(OfflineImport), "WarehousePremesisID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadOnly);
    /// <summary>
    /// Get the value of the OfflineImportDataTable.WarehousePremesisIDColumn column as a
    /// <see cref="Nullable{System.Guid}"/> (invariant).
    /// </summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn WarehousePremesisIDColumn {
      get {
        return TypedTable.WarehousePremesisIDColumn;
      }
    }
    /// <summary>
    /// Get the value of the OfflineImportDataTable.WarehousePremesisIDColumn column as a
    /// <see cref="Nullable{System.Guid}"/> (invariant).
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual Nullable<System.Guid> WarehousePremesisID {
      get {
        Nullable<System.Guid> retrieveEntity;
        if (GetInterceptor<Nullable<System.Guid>>("WarehousePremesisID", GetWarehousePremesisIDImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetWarehousePremesisIDImpl();
      }
    }
    private Nullable<System.Guid> GetWarehousePremesisIDImpl() {
      return (System.Nullable<System.Guid>)this.GetColumnValue(WarehousePremesisIDColumn, typeof(System.Guid), true);
    }
    /// <summary>
    /// Contains the <see cref="EntityColumn"/> for the WarehouseSiteID value.
    /// </summary>
    public static readonly EntityColumn WarehouseSiteIDEntityColumn = new EntityColumn(typeof(OfflineImport), "WarehouseSiteID", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Get the value of the OfflineImportDataTable.WarehouseSiteIDColumn column as a
    /// <see cref="Nullable{System.Guid}"/> (invariant).
    /// </summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn WarehouseSiteIDColumn {
      get {
        return TypedTable.WarehouseSiteIDColumn;
      }
    }
    /// <summary>
    /// Get the value of the OfflineImportDataTable.WarehouseSiteIDColumn column as a
    /// <see cref="Nullable{System.Guid}"/> (invariant).
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual Nullable<System.Guid> WarehouseSiteID {
      get {
        Nullable<System.Guid> retrieveEntity;
        if (GetInterceptor<Nullable<System.Guid>>("WarehouseSiteID", GetWarehouseSiteIDImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetWarehouseSiteIDImpl();
      }
      set {
        if (!SetInterceptor<Nullable<System.Guid>>("WarehouseSiteID", value, SetWarehouseSiteIDImpl)) { SetWarehouseSiteIDImpl(value); }
      }
    }
    private Nullable<System.Guid> GetWarehouseSiteIDImpl() {
      return (System.Nullable<System.Guid>)this.GetColumnValue(WarehouseSiteIDColumn, typeof(System.Guid), true);
    }
    private void SetWarehouseSiteIDImpl(Nullable<System.Guid> value) {
      this.SetColumnValue(WarehouseSiteIDColumn, value);
    }
    /// <summary>
    /// Contains the <see cref="EntityColumn"/> for the DeclarationUcr value.
    /// </summary>
    public static readonly EntityColumn DeclarationUcrEntityColumn = new EntityColumn(typeof(OfflineImport), "DeclarationUcr", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
    /// <summary>
    /// Get the value of the OfflineImportDataTable.DeclarationUcrColumn column as a
    /// <see cref="string"/>.
    /// </summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn DeclarationUcrColumn {
      get {
        return TypedTable.DeclarationUcrColumn;
      }
    }
    /// <summary>
    /// Get the value of the OfflineImportDataTable.DeclarationUcrColumn column as a
    /// <see cref="string"/>.
    /// </summary>
    [MaxTextLength(35)][DBDataType(typeof(string))]
    public virtual string DeclarationUcr {
      get {
        string retrieveEntity;
        if (GetInterceptor<string>("DeclarationUcr", GetDeclarationUcrImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetDeclarationUcrImpl();
      }
    }
    private string GetDeclarationUcrImpl() {
      return (string)this.GetColumnValue(DeclarationUcrColumn, typeof(string), false);
    }
    /// <summary>
    /// Contains the <see cref="EntityColumn"/> for the DeclarationUcrPartNumber value.
    /// </summary>
    public static readonly EntityColumn DeclarationUcrPartNumberEntityColumn = new EntityColumn(typeof(OfflineImport), "DeclarationUcrPartNumber", typeof(string), true, false, false, DataSourceAccessType.ReadOnly);
    /// <summary>
    /// Get the value of the OfflineImportDataTable.DeclarationUcrPartNumberColumn column
    /// as a <see cref="string"/>.
    /// </summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn DeclarationUcrPartNumberColumn {
      get {
        return TypedTable.DeclarationUcrPartNumberColumn;
      }
    }
    /// <summary>
    /// Get the value of the OfflineImportDataTable.DeclarationUcrPartNumberColumn column
    /// as a <see cref="string"/>.
    /// </summary>
    [MaxTextLength(4)][DBDataType(typeof(string))]
    public virtual string DeclarationUcrPartNumber {
      get {
        string retrieveEntity;
        if (GetInterceptor<string>("DeclarationUcrPartNumber", GetDeclarationUcrPartNumberImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetDeclarationUcrPartNumberImpl();
      }
    }
    private string GetDeclarationUcrPartNumberImpl() {
      return (string)this.GetColumnValue(DeclarationUcrPartNumberColumn, typeof(string), true);
    }
    /// <summary>
    /// Contains the <see cref="EntityColumn"/> for the EntryEpuNumber value.
    /// </summary>
    public static readonly EntityColumn EntryEpuNumberEntityColumn = new EntityColumn(typeof(OfflineImport), "EntryEpuNumber", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
    /// <summary>
    /// Get the value of the OfflineImportDataTable.EntryEpuNumberColumn column as a
    /// <see cref="string"/>.
    /// </summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn EntryEpuNumberColumn {
      get {
        return TypedTable.EntryEpuNumberColumn;
      }
    }
    /// <summary>
    /// Get the value of the OfflineImportDataTable.EntryEpuNumberColumn column as a
    /// <see cref="string"/>.
    /// </summary>
    [MaxTextLength(3)][DBDataType(typeof(string))]
    public virtual string EntryEpuNumber {
      get {
        string retrieveEntity;
        if (GetInterceptor<string>("EntryEpuNumber", GetEntryEpuNumberImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetEntryEpuNumberImpl();
      }
    }
    private string GetEntryEpuNumberImpl() {
      return (string)this.GetColumnValue(EntryEpuNumberColumn, typeof(string), false);
    }
    /// <summary>
    /// Contains the <see cref="EntityColumn"/> for the EntryNumber value.
    /// </summary>
    public static readonly EntityColumn EntryNumberEntityColumn = new EntityColumn(typeof(OfflineImport), "EntryNumber", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
    /// <summary>
    /// Get the value of the OfflineImportDataTable.EntryNumberColumn column as a
    /// <see cref="string"/>.
    /// </summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn EntryNumberColumn {
      get {
        return TypedTable.EntryNumberColumn;
      }
    }
    /// <summary>
    /// Get the value of the OfflineImportDataTable.EntryNumberColumn column as a
    /// <see cref="string"/>.
    /// </summary>
    [MaxTextLength(7)][DBDataType(typeof(string))]
    public virtual string EntryNumber {
      get {
        string retrieveEntity;
        if (GetInterceptor<string>("EntryNumber", GetEntryNumberImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetEntryNumberImpl();
      }
    }
    private string GetEntryNumberImpl() {
      return (string)this.GetColumnValue(EntryNumberColumn, typeof(string), false);
    }
    /// <summary>
    /// Contains the <see cref="EntityColumn"/> for the EntryTime value.
    /// </summary>
    public static readonly EntityColumn EntryTimeEntityColumn = new EntityColumn(typeof(OfflineImport), "EntryTime", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadOnly);
    /// <summary>
    /// Get the value of the OfflineImportDataTable.EntryTimeColumn column as a
    /// <see cref="System.DateTime"/>.
    /// </summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn EntryTimeColumn {
      get {
        return TypedTable.EntryTimeColumn;
      }
    }
    /// <summary>
    /// Get the value of the OfflineImportDataTable.EntryTimeColumn column as a
    /// <see cref="System.DateTime"/>.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime EntryTime {
      get {
        System.DateTime retrieveEntity;
        if (GetInterceptor<System.DateTime>("EntryTime", GetEntryTimeImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetEntryTimeImpl();
      }
    }
    private System.DateTime GetEntryTimeImpl() {
      return (System.DateTime)this.GetColumnValue(EntryTimeColumn, typeof(System.DateTime), false);
    }
    /// <summary>
    /// Contains the <see cref="EntityColumn"/> for the AcceptanceTime value.
    /// </summary>
    public static readonly EntityColumn AcceptanceTimeEntityColumn = new EntityColumn(typeof(OfflineImport), "AcceptanceTime", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadOnly);
    /// <summary>
    /// Get the value of the OfflineImportDataTable.AcceptanceTimeColumn column as a
    /// <see cref="System.DateTime"/>.
    /// </summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn AcceptanceTimeColumn {
      get {
        return TypedTable.AcceptanceTimeColumn;
      }
    }
    /// <summary>
    /// Get the value of the OfflineImportDataTable.AcceptanceTimeColumn column as a
    /// <see cref="System.DateTime"/>.
    /// </summary>
    [DBDataType(typeof(System.DateTime))]
    public virtual System.DateTime AcceptanceTime {
      get {
        System.DateTime retrieveEntity;
        if (GetInterceptor<System.DateTime>("AcceptanceTime", GetAcceptanceTimeImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetAcceptanceTimeImpl();
      }
    }
    private System.DateTime GetAcceptanceTimeImpl() {
      return (System.DateTime)this.GetColumnValue(AcceptanceTimeColumn, typeof(System.DateTime), false);
    }
    /// <summary>
    /// Contains the <see cref="EntityColumn"/> for the CpcCode value.
    /// </summary>
    public static readonly EntityColumn CpcCodeEntityColumn = new EntityColumn(typeof(OfflineImport), "CpcCode", typeof(string), false, false, false, DataSourceAccessType.ReadOnly);
    /// <summary>
    /// Get the value of the OfflineImportDataTable.CpcCodeColumn column as a
    /// <see cref="string"/>.
    /// </summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn CpcCodeColumn {
      get {
        return TypedTable.CpcCodeColumn;
      }
    }
    /// <summary>
    /// Get the value of the OfflineImportDataTable.CpcCodeColumn column as a
    /// <see cref="string"/>.
    /// </summary>
    [MaxTextLength(7)][DBDataType(typeof(string))]
    public virtual string CpcCode {
      get {
        string retrieveEntity;
        if (GetInterceptor<string>("CpcCode", GetCpcCodeImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetCpcCodeImpl();
      }
    }
    private string GetCpcCodeImpl() {
      return (string)this.GetColumnValue(CpcCodeColumn, typeof(string), false);
    }
    /// <summary>
    /// Contains the <see cref="EntityColumn"/> for the IsCfsp value.
    /// </summary>
    public static readonly EntityColumn IsCfspEntityColumn = new EntityColumn(typeof(OfflineImport), "IsCfsp", typeof(bool), false, false, false, DataSourceAccessType.ReadOnly);
    /// <summary>
    /// Get the value of the OfflineImportDataTable.IsCfspColumn column as a
    /// <see cref="bool"/> (invariant).
    /// </summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn IsCfspColumn {
      get {
        return TypedTable.IsCfspColumn;
      }
    }
    /// <summary>
    /// Get the value of the OfflineImportDataTable.IsCfspColumn column as a
    /// <see cref="bool"/> (invariant).
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool IsCfsp {
      get {
        bool retrieveEntity;
        if (GetInterceptor<bool>("IsCfsp", GetIsCfspImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetIsCfspImpl();
      }
    }
    private bool GetIsCfspImpl() {
      return (bool)this.GetColumnValue(IsCfspColumn, typeof(bool), false);
    }
    /// <summary>
    /// Contains the <see cref="EntityColumn"/> for the RowVersion value.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(OfflineImport), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadOnly);
    /// <summary>
    /// Get the value of the OfflineImportDataTable.RowVersionColumn column as a
    /// <see cref="int"/> (invariant).
    /// </summary>
    [BindingBrowsable(false)][EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn RowVersionColumn {
      get {
        return TypedTable.RowVersionColumn;
      }
    }
    /// <summary>
    /// Get the value of the OfflineImportDataTable.RowVersionColumn column as a
    /// <see cref="int"/> (invariant).
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get {
        int retrieveEntity;
        if (GetInterceptor<int>("RowVersion", GetRowVersionImpl, out retrieveEntity)) { return retrieveEntity; }
        return GetRowVersionImpl();
      }
    }
    private int GetRowVersionImpl() {
      return (int)this.GetColumnValue(RowVersionColumn, typeof(int), false);
    }
  }
}
