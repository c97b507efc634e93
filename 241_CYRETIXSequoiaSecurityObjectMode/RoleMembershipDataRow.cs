/*
 * Maps one row that links a user to a role onto typed accessors over a DataRow held in a
 * RoleMembershipDataTable. Each relation and data property first hands its get, and its set where
 * one exists, to GetInterceptor or SetInterceptor under the property's own name. It falls back to
 * a private Impl method when the interceptor does not take the call. Parent getters resolve
 * through GetParent with the persistence manager's DefaultQueryStrategy, and parent setters write
 * a foreign-key column and then raise PropertyChanged. User owns UserID, while all twelve role
 * relations share the single RoleID column, so assigning any one of them replaces the key the
 * other eleven resolve through.
 */
namespace CYRETIX.Sequoia.SecurityObjectModel{
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Xml.Serialization;

  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  
  /// <summary>
  /// Represents a single row of data in the <see cref="RoleMembershipDataTable"/>.
  /// </summary>
  [System.SerializableAttribute()]
  public abstract class RoleMembershipDataRow : CyretixBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity {
    
    /// <summary>
    /// Rows are not created with new by callers: the data table passes its DataRowBuilder here, and
    /// the builder is forwarded unchanged to the base row.
    /// </summary>
    protected RoleMembershipDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    #region Typed Members
  
    /// <summary>
    /// Returns the <see cref="RoleMembershipDataTable"/> instance containing this row.
    /// </summary>
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public RoleMembershipDataTable TypedTable {
      // Casts the row's owning table, so this throws InvalidCastException if the row belongs to
      // any table type other than RoleMembershipDataTable; every ...Column accessor below depends
      // on this cast.
      get { return (RoleMembershipDataTable) this.Table; }
    }

    /// <summary>
    /// Static, so the table type can be obtained from the row type without having any row instance.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return (typeof(RoleMembershipDataTable));
    }

    /// <summary>
    /// Defaults to an empty string and is virtual, so an override replaces it; nothing in this
    /// class reads it.
    /// </summary>
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }

    /// <summary>
    /// Defaults to false and is virtual; as with SqlWhereClause, this class only exposes the value
    /// and never reads it.
    /// </summary>
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }
  
    /// <summary>
    /// The attribute ties this property to the User_RoleMembership relation, queried in the parent
    /// direction, which is the same relation GetUserImpl passes to GetParent.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("User_RoleMembership", QueryDirection.ParentQuery)]
    public virtual User User {
      get {
        User val;
        // When GetInterceptor returns true, its out value is the result and GetUserImpl is not
        // called here; the delegate hands the interceptor the default lookup. When it returns
        // false, val is discarded and the plain lookup below runs.
        if (this.GetInterceptor<User>("User", 
          delegate { return this.GetUserImpl(); },
          out val)) return val;
        return this.GetUserImpl();
      }
      set {
        // The negation matters: SetInterceptor returning true means it has handled the assignment,
        // so SetUserImpl runs directly only when it returns false.
        if (!this.SetInterceptor<User>("User", value,
          delegate(User p) { this.SetUserImpl(p); })) this.SetUserImpl(value);
      }
    }
    /// <summary>
    /// Resolves the parent from the current UserID through the User_RoleMembership relation, using
    /// the manager's default query strategy rather than one chosen by the caller.
    /// </summary>
    private User GetUserImpl() {
      return ((User)(this.GetParent<User>(EntityRelations.User_RoleMembership,
        this.PersistenceManager.DefaultQueryStrategy)));
    }
    private void SetUserImpl(User value) {
      // A null user clears only UserID; RoleID and the role relations are not touched.
      if ((value == null)) {
        this.SetNull(UserIDColumn);
      }
      else {
        // The three-argument overload is given the parent entity and its UserIDColumn, so the key
        // written comes from the parent's own column rather than from a value passed in
        // separately.
        this.SetColumnValue(UserIDColumn, value, value.UserIDColumn);
      }
      // Raised after either branch, under the relation's name "User" rather than "UserID".
      OnPropertyChanged(new PropertyChangedEventArgs("User"));
    }
    /// <summary>
    /// This and the eleven role relations after it all read and write RoleIDColumn, so at most one
    /// of them can be meaningful at a time.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("CfspControlRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual CfspControlRole CfspControlRole {
      get {
        CfspControlRole val;
        if (this.GetInterceptor<CfspControlRole>("CfspControlRole", 
          delegate { return this.GetCfspControlRoleImpl(); },
          out val)) return val;
        return this.GetCfspControlRoleImpl();
      }
      set {
        if (!this.SetInterceptor<CfspControlRole>("CfspControlRole", value,
          delegate(CfspControlRole p) { this.SetCfspControlRoleImpl(p); })) this.SetCfspControlRoleImpl(value);
      }
    }
    private CfspControlRole GetCfspControlRoleImpl() {
      return ((CfspControlRole)(this.GetParent<CfspControlRole>(EntityRelations.CfspControlRole_RoleMembership,
        this.PersistenceManager.DefaultQueryStrategy)));
    }
    /// <summary>
    /// Worked case: after CrmRole = r, RoleID holds r's RoleID. Setting CfspControlRole = null
    /// afterwards reaches the SetNull below, which clears that same column, so CrmRole has no key
    /// left to resolve through.
    /// </summary>
    private void SetCfspControlRoleImpl(CfspControlRole value) {
      if ((value == null)) {
        this.SetNull(RoleIDColumn);
      }
      else {
        this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      // Only "CfspControlRole" is announced, even though RoleID changed; listeners bound to RoleID
      // or to the other role properties get no event from this setter.
      OnPropertyChanged(new PropertyChangedEventArgs("CfspControlRole"));
    }
    /// <summary>
    /// Same pattern as CfspControlRole: the getter resolves CustomsWarehouseRole_RoleMembership
    /// from RoleID, and the setter overwrites RoleID.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("CustomsWarehouseRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual CustomsWarehouseRole CustomsWarehouseRole {
      get {
        CustomsWarehouseRole val;
        if (this.GetInterceptor<CustomsWarehouseRole>("CustomsWarehouseRole", 
          delegate { return this.GetCustomsWarehouseRoleImpl(); },
          out val)) return val;
        return this.GetCustomsWarehouseRoleImpl();
      }
      set {
        if (!this.SetInterceptor<CustomsWarehouseRole>("CustomsWarehouseRole", value,
          delegate(CustomsWarehouseRole p) { this.SetCustomsWarehouseRoleImpl(p); })) this.SetCustomsWarehouseRoleImpl(value);
      }
    }
    private CustomsWarehouseRole GetCustomsWarehouseRoleImpl() {
      return ((CustomsWarehouseRole)(this.GetParent<CustomsWarehouseRole>(EntityRelations.CustomsWarehouseRole_RoleMembership,
        this.PersistenceManager.DefaultQueryStrategy)));
    }
    private void SetCustomsWarehouseRoleImpl(CustomsWarehouseRole value) {
      if ((value == null)) {
        this.SetNull(RoleIDColumn);
      }
      else {
        this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("CustomsWarehouseRole"));
    }
    /// <summary>
    /// Getter and setter follow CfspControlRole, keyed through the shared RoleID.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("DepRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual DepRole DepRole {
      get {
        DepRole val;
        if (this.GetInterceptor<DepRole>("DepRole", 
          delegate { return this.GetDepRoleImpl(); },
          out val)) return val;
        return this.GetDepRoleImpl();
      }
      set {
        if (!this.SetInterceptor<DepRole>("DepRole", value,
          delegate(DepRole p) { this.SetDepRoleImpl(p); })) this.SetDepRoleImpl(value);
      }
    }
    private DepRole GetDepRoleImpl() {
      return ((DepRole)(this.GetParent<DepRole>(EntityRelations.DepRole_RoleMembership,
        this.PersistenceManager.DefaultQueryStrategy)));
    }
    /// <summary>
    /// The null branch clears RoleID for every role relation, not just DepRole.
    /// </summary>
    private void SetDepRoleImpl(DepRole value) {
      if ((value == null)) {
        this.SetNull(RoleIDColumn);
      }
      else {
        this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("DepRole"));
    }
    /// <summary>
    /// Same shape as the other role relations; assigning an ErtsRole discards whatever role RoleID
    /// pointed at before.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("ErtsRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual ErtsRole ErtsRole {
      get {
        ErtsRole val;
        if (this.GetInterceptor<ErtsRole>("ErtsRole", 
          delegate { return this.GetErtsRoleImpl(); },
          out val)) return val;
        return this.GetErtsRoleImpl();
      }
      set {
        if (!this.SetInterceptor<ErtsRole>("ErtsRole", value,
          delegate(ErtsRole p) { this.SetErtsRoleImpl(p); })) this.SetErtsRoleImpl(value);
      }
    }
    private ErtsRole GetErtsRoleImpl() {
      return ((ErtsRole)(this.GetParent<ErtsRole>(EntityRelations.ErtsRole_RoleMembership,
        this.PersistenceManager.DefaultQueryStrategy)));
    }
    private void SetErtsRoleImpl(ErtsRole value) {
      if ((value == null)) {
        this.SetNull(RoleIDColumn);
      }
      else {
        this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ErtsRole"));
    }
    /// <summary>
    /// Resolved through ExportAirRole_RoleMembership from the shared RoleID column.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("ExportAirRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual ExportAirRole ExportAirRole {
      get {
        ExportAirRole val;
        if (this.GetInterceptor<ExportAirRole>("ExportAirRole", 
          delegate { return this.GetExportAirRoleImpl(); },
          out val)) return val;
        return this.GetExportAirRoleImpl();
      }
      set {
        if (!this.SetInterceptor<ExportAirRole>("ExportAirRole", value,
          delegate(ExportAirRole p) { this.SetExportAirRoleImpl(p); })) this.SetExportAirRoleImpl(value);
      }
    }
    private ExportAirRole GetExportAirRoleImpl() {
      return ((ExportAirRole)(this.GetParent<ExportAirRole>(EntityRelations.ExportAirRole_RoleMembership,
        this.PersistenceManager.DefaultQueryStrategy)));
    }
    private void SetExportAirRoleImpl(ExportAirRole value) {
      if ((value == null)) {
        this.SetNull(RoleIDColumn);
      }
      else {
        this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ExportAirRole"));
    }
    /// <summary>
    /// Resolved through ExportOceanRole_RoleMembership; the setter writes the shared RoleID column.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("ExportOceanRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual ExportOceanRole ExportOceanRole {
      get {
        ExportOceanRole val;
        if (this.GetInterceptor<ExportOceanRole>("ExportOceanRole", 
          delegate { return this.GetExportOceanRoleImpl(); },
          out val)) return val;
        return this.GetExportOceanRoleImpl();
      }
      set {
        if (!this.SetInterceptor<ExportOceanRole>("ExportOceanRole", value,
          delegate(ExportOceanRole p) { this.SetExportOceanRoleImpl(p); })) this.SetExportOceanRoleImpl(value);
      }
    }
    private ExportOceanRole GetExportOceanRoleImpl() {
      return ((ExportOceanRole)(this.GetParent<ExportOceanRole>(EntityRelations.ExportOceanRole_RoleMembership,
        this.PersistenceManager.DefaultQueryStrategy)));
    }
    private void SetExportOceanRoleImpl(ExportOceanRole value) {
      if ((value == null)) {
        this.SetNull(RoleIDColumn);
      }
      else {
        this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ExportOceanRole"));
    }
    /// <summary>
    /// Resolved through ImportAirRole_RoleMembership; the setter writes the shared RoleID column.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("ImportAirRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual ImportAirRole ImportAirRole {
      get {
        ImportAirRole val;
        if (this.GetInterceptor<ImportAirRole>("ImportAirRole", 
          delegate { return this.GetImportAirRoleImpl(); },
          out val)) return val;
        return this.GetImportAirRoleImpl();
      }
      set {
        if (!this.SetInterceptor<ImportAirRole>("ImportAirRole", value,
          delegate(ImportAirRole p) { this.SetImportAirRoleImpl(p); })) this.SetImportAirRoleImpl(value);
      }
    }
    private ImportAirRole GetImportAirRoleImpl() {
      return ((ImportAirRole)(this.GetParent<ImportAirRole>(EntityRelations.ImportAirRole_RoleMembership,
        this.PersistenceManager.DefaultQueryStrategy)));
    }
    private void SetImportAirRoleImpl(ImportAirRole value) {
      if ((value == null)) {
        this.SetNull(RoleIDColumn);
      }
      else {
        this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ImportAirRole"));
    }
    /// <summary>
    /// Resolved through ImportOceanRole_RoleMembership; the setter writes the shared RoleID column.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("ImportOceanRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual ImportOceanRole ImportOceanRole {
      get {
        ImportOceanRole val;
        if (this.GetInterceptor<ImportOceanRole>("ImportOceanRole", 
          delegate { return this.GetImportOceanRoleImpl(); },
          out val)) return val;
        return this.GetImportOceanRoleImpl();
      }
      set {
        if (!this.SetInterceptor<ImportOceanRole>("ImportOceanRole", value,
          delegate(ImportOceanRole p) { this.SetImportOceanRoleImpl(p); })) this.SetImportOceanRoleImpl(value);
      }
    }
    private ImportOceanRole GetImportOceanRoleImpl() {
      return ((ImportOceanRole)(this.GetParent<ImportOceanRole>(EntityRelations.ImportOceanRole_RoleMembership,
        this.PersistenceManager.DefaultQueryStrategy)));
    }
    private void SetImportOceanRoleImpl(ImportOceanRole value) {
      if ((value == null)) {
        this.SetNull(RoleIDColumn);
      }
      else {
        this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ImportOceanRole"));
    }
    /// <summary>
    /// Resolved through JobCostingRole_RoleMembership; the setter writes the shared RoleID column.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("JobCostingRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual JobCostingRole JobCostingRole {
      get {
        JobCostingRole val;
        if (this.GetInterceptor<JobCostingRole>("JobCostingRole", 
          delegate { return this.GetJobCostingRoleImpl(); },
          out val)) return val;
        return this.GetJobCostingRoleImpl();
      }
      set {
        if (!this.SetInterceptor<JobCostingRole>("JobCostingRole", value,
          delegate(JobCostingRole p) { this.SetJobCostingRoleImpl(p); })) this.SetJobCostingRoleImpl(value);
      }
    }
    private JobCostingRole GetJobCostingRoleImpl() {
      return ((JobCostingRole)(this.GetParent<JobCostingRole>(EntityRelations.JobCostingRole_RoleMembership,
        this.PersistenceManager.DefaultQueryStrategy)));
    }
    private void SetJobCostingRoleImpl(JobCostingRole value) {
      if ((value == null)) {
        this.SetNull(RoleIDColumn);
      }
      else {
        this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("JobCostingRole"));
    }
    /// <summary>
    /// Resolved through NctsControlRole_RoleMembership; the setter writes the shared RoleID column.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("NctsControlRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual NctsControlRole NctsControlRole {
      get {
        NctsControlRole val;
        if (this.GetInterceptor<NctsControlRole>("NctsControlRole", 
          delegate { return this.GetNctsControlRoleImpl(); },
          out val)) return val;
        return this.GetNctsControlRoleImpl();
      }
      set {
        if (!this.SetInterceptor<NctsControlRole>("NctsControlRole", value,
          delegate(NctsControlRole p) { this.SetNctsControlRoleImpl(p); })) this.SetNctsControlRoleImpl(value);
      }
    }
    private NctsControlRole GetNctsControlRoleImpl() {
      return ((NctsControlRole)(this.GetParent<NctsControlRole>(EntityRelations.NctsControlRole_RoleMembership,
        this.PersistenceManager.DefaultQueryStrategy)));
    }
    private void SetNctsControlRoleImpl(NctsControlRole value) {
      if ((value == null)) {
        this.SetNull(RoleIDColumn);
      }
      else {
        this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("NctsControlRole"));
    }
    /// <summary>
    /// Resolved through CrmRole_RoleMembership; the setter writes the shared RoleID column.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("CrmRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual CrmRole CrmRole {
      get {
        CrmRole val;
        if (this.GetInterceptor<CrmRole>("CrmRole", 
          delegate { return this.GetCrmRoleImpl(); },
          out val)) return val;
        return this.GetCrmRoleImpl();
      }
      set {
        if (!this.SetInterceptor<CrmRole>("CrmRole", value,
          delegate(CrmRole p) { this.SetCrmRoleImpl(p); })) this.SetCrmRoleImpl(value);
      }
    }
    private CrmRole GetCrmRoleImpl() {
      return ((CrmRole)(this.GetParent<CrmRole>(EntityRelations.CrmRole_RoleMembership,
        this.PersistenceManager.DefaultQueryStrategy)));
    }
    private void SetCrmRoleImpl(CrmRole value) {
      if ((value == null)) {
        this.SetNull(RoleIDColumn);
      }
      else {
        this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("CrmRole"));
    }
    /// <summary>
    /// Last of the twelve role relations; like the others, its setter overwrites RoleID.
    /// </summary>
    [FensaFen.Persistence.RelationProperty("StandingDataRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual StandingDataRole StandingDataRole {
      get {
        StandingDataRole val;
        if (this.GetInterceptor<StandingDataRole>("StandingDataRole", 
          delegate { return this.GetStandingDataRoleImpl(); },
          out val)) return val;
        return this.GetStandingDataRoleImpl();
      }
      set {
        if (!this.SetInterceptor<StandingDataRole>("StandingDataRole", value,
          delegate(StandingDataRole p) { this.SetStandingDataRoleImpl(p); })) this.SetStandingDataRoleImpl(value);
      }
    }
    private StandingDataRole GetStandingDataRoleImpl() {
      return ((StandingDataRole)(this.GetParent<StandingDataRole>(EntityRelations.StandingDataRole_RoleMembership,
        this.PersistenceManager.DefaultQueryStrategy)));
    }
    private void SetStandingDataRoleImpl(StandingDataRole value) {
      if ((value == null)) {
        this.SetNull(RoleIDColumn);
      }
      else {
        this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("StandingDataRole"));
    }
    /// <summary>
    /// Delegates to the typed table, so the column object is the table's rather than a per-row
    /// copy.
    /// </summary>
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn IdColumn {
      get  {
        return this.TypedTable.IdColumn;
      }
    }
    
    /// <summary>
    /// The property has no setter, so Id can only be read through this row API; the getter still
    /// goes through the interceptor.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Guid Id {
      get {
        System.Guid val;
        if (this.GetInterceptor<System.Guid>("Id", 
          delegate { return this.GetIdImpl(); },
          out val)) return val;
        return this.GetIdImpl();
      }
    }
    private System.Guid GetIdImpl() {
      // The false flag matches the non-nullable Guid return type. In this model, nullable columns
      // pass true and non-nullable ones pass false.
      return ((System.Guid)(this.GetColumnValue(this.IdColumn, typeof(System.Guid), false)));
    }
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn RoleIDColumn {
      get  {
        return this.TypedTable.RoleIDColumn;
      }
    }
    
    /// <summary>
    /// Writing RoleID directly bypasses every role relation setter, so no relation-named
    /// PropertyChanged is raised from this class.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Guid RoleID {
      get {
        System.Guid val;
        if (this.GetInterceptor<System.Guid>("RoleID", 
          delegate { return this.GetRoleIDImpl(); },
          out val)) return val;
        return this.GetRoleIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Guid>("RoleID", value,
          delegate(System.Guid p) { this.SetRoleIDImpl(p); })) this.SetRoleIDImpl(value);
      }
    }
    private System.Guid GetRoleIDImpl() {
      return ((System.Guid)(this.GetColumnValue(this.RoleIDColumn, typeof(System.Guid), false)));
    }
    private void SetRoleIDImpl(System.Guid value) {
      // Unlike the relation setters, this calls the two-argument overload with the raw Guid and
      // raises no PropertyChanged itself.
      this.SetColumnValue(this.RoleIDColumn, value);
    }
    [EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
    [FensaFen.Util.BindingBrowsableAttribute(false)]
    public virtual DataColumn UserIDColumn {
      get  {
        return this.TypedTable.UserIDColumn;
      }
    }
    
    /// <summary>
    /// UserID is the column that the User relation reads and writes, so setting either one changes
    /// what the other returns.
    /// </summary>
    [FensaFen.Util.DBDataTypeAttribute(typeof(System.Guid))]
    public virtual System.Guid UserID {
      get {
        System.Guid val;
        if (this.GetInterceptor<System.Guid>("UserID", 
          delegate { return this.GetUserIDImpl(); },
          out val)) return val;
        return this.GetUserIDImpl();
      }
      set {
        if (!this.SetInterceptor<System.Guid>("UserID", value,
          delegate(System.Guid p) { this.SetUserIDImpl(p); })) this.SetUserIDImpl(value);
      }
    }
    private System.Guid GetUserIDImpl() {
      return ((System.Guid)(this.GetColumnValue(this.UserIDColumn, typeof(System.Guid), false)));
    }
    private void SetUserIDImpl(System.Guid value) {
      // Like SetRoleIDImpl, this writes the raw Guid and raises no PropertyChanged itself.
      this.SetColumnValue(this.UserIDColumn, value);
    }
    #endregion Typed Members
  
    /// <value>
    /// An instance of the <see cref="EntityColumn"/> class that represents the <c>Id</c> column in the Business Object Model.
    /// </value>
    public static readonly EntityColumn IdEntityColumn = new EntityColumn(typeof(RoleMembership), "Id", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    
    /// <value>
    /// An instance of the <see cref="EntityColumn"/> class that represents the <c>RoleID</c> column in the Business Object Model.
    /// </value>
    public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(RoleMembership), "RoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    
    /// <value>
    /// An instance of the <see cref="EntityColumn"/> class that represents the <c>UserID</c> column in the Business Object Model.
    /// </value>
    public static readonly EntityColumn UserIDEntityColumn = new EntityColumn(typeof(RoleMembership), "UserID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
  }
}
