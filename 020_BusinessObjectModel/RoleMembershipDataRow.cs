/*
 * Abstract, strongly typed row for the RoleMembership table, linking a user to a role through two
 * Guid foreign-key columns, UserID and RoleID, with Id as the key. Every property is routed
 * through GetInterceptor or SetInterceptor, and the local Impl methods run only when the
 * interceptor does not handle the call. Two parent properties resolve through UserIDColumn (User,
 * SecureUser), and every other parent property resolves through the single RoleIDColumn. Setting
 * any one of those role parents rewrites that shared column, so it changes what the other role
 * getters resolve to. Each relation setter raises PropertyChanged under the relation's name after
 * it writes the column.
 */
using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Util;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Entity class 'RoleMembershipDataRow' represents a row of data exposed by a <see cref="RoleMembershipDataTable"/>.
  /// </summary>
  [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "This is a generated table.")]
  [Serializable()]
  public abstract class RoleMembershipDataRow : CYRETIXBusinessObject, IRdbEntity {
    #region Construction and Initialization
    /// <summary>
    /// Creates a new instance of the <see cref="RoleMembershipDataRow"/> class.
    /// </summary>
    /// <param name="pRowBuilder"></param>
    protected RoleMembershipDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    #endregion

    #region TypedTable Property
    /// <summary>
    /// Gets the strongly type parent DataTable.
    /// </summary>
    /// <value>Strongly typed parent DataTable of type <see cref="RoleMembershipDataTable"/>.</value>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new RoleMembershipDataTable TypedTable {
      // The new modifier hides the base TypedTable and returns the typed table; if the row belongs
      // to any other table type, the cast throws InvalidCastException.
      get { return ((RoleMembershipDataTable)(base.Table)); }
    }

    /// <summary>
    /// Gets the .NET Type of the associated <see cref="DataRow"/>. 
    /// </summary>
    /// <returns>The .NET Type.</returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      // Static, so callers can learn the table type without an instance.
      return typeof(RoleMembershipDataTable);
    }
    #endregion

    #region SqlWhereClause Property
    /// <summary>
    /// Returns SqlWhereClause for this RoleMembershipDataRow
    /// </summary>
    /// <value>Legacy SqlWhereClause for table RoleMembership</value>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual String SqlWhereClause {
      // Virtual so derived types can supply a clause; this base returns an empty verbatim string.
      get { return @""; }
    }
    #endregion

    #region ForceSqlDistinct Property
    /// <summary>
    /// Specifies whether a query for this RoleMembershipDataRow should include a "Distinct" clause.
    /// </summary>
    /// <value>Legacy ForceSqlDistinct for table RoleMembership</value>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      // Virtual hook; this base returns false.
      get { return ((bool)(false)); }
    }
    #endregion
    
    /// <summary>
    /// Generated base relation for 'User'.
    /// </summary>
    [RelationProperty("User_RoleMembership", QueryDirection.ParentQuery)]
    public virtual User User {
      // The getter hands the property name and __GetUserImpl to GetInterceptor. A true result
      // means its out value is returned unchanged; false means the parent is loaded through
      // __GetUserImpl.
      get {
        User __value;
        if (GetInterceptor<User>("User", __GetUserImpl, out __value))
          return __value;
        else
          return __GetUserImpl();
      }
      // SetInterceptor gets first claim on the assignment. Only when it returns false does
      // __SetUserImpl write the foreign key column.
      set {
        if (!SetInterceptor<User>("User", value, __SetUserImpl))
          __SetUserImpl(value);
      }
    }

    private User __GetUserImpl() {
      // Loads the parent along User_RoleMembership using PersistenceManager.DefaultQueryStrategy,
      // the static default strategy, rather than a strategy passed by the caller.
      return GetParent<User>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.User_RoleMembership, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Assigning null clears UserIDColumn with SetNull. Otherwise SetColumnValue receives this
    /// row's column, the parent, and the parent's UserIDColumn, so the foreign key is taken from
    /// the parent.
    /// </summary>
    private void __SetUserImpl(CYRETIX.Sequoia.BusinessObjectModel.User value) {
      if (value == null) {
        SetNull(UserIDColumn);
      } else {
        this.SetColumnValue(UserIDColumn, value, value.UserIDColumn);
      }
      // Raised after both the null and non-null branches, so listeners bound to User are told
      // about clearing too.
      OnPropertyChanged(new PropertyChangedEventArgs("User"));
    }
    
    /// <summary>
    /// Generated base relation for 'CfspControlRole'.
    /// </summary>
    [RelationProperty("CfspControlRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual CfspControlRole CfspControlRole {
      get {
        CfspControlRole __value;
        if (GetInterceptor<CfspControlRole>("CfspControlRole", __GetCfspControlRoleImpl, out __value))
          return __value;
        else
          return __GetCfspControlRoleImpl();
      }
      set {
        if (!SetInterceptor<CfspControlRole>("CfspControlRole", value, __SetCfspControlRoleImpl))
          __SetCfspControlRoleImpl(value);
      }
    }

    private CfspControlRole __GetCfspControlRoleImpl() {
      // Resolves through CfspControlRole_RoleMembership. Like most role getters here it depends on
      // RoleIDColumn, so one stored RoleID value is what every one of these role relations
      // follows.
      return GetParent<CfspControlRole>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.CfspControlRole_RoleMembership, PersistenceManager.DefaultQueryStrategy);
    }

    /// <summary>
    /// Writes the shared RoleIDColumn from the parent's CfspControlRoleIDColumn, or nulls it. After
    /// this runs, the other role properties that use RoleIDColumn follow the new value as well.
    /// </summary>
    private void __SetCfspControlRoleImpl(CYRETIX.Sequoia.BusinessObjectModel.CfspControlRole value) {
      if (value == null) {
        SetNull(RoleIDColumn);
      } else {
        this.SetColumnValue(RoleIDColumn, value, value.CfspControlRoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("CfspControlRole"));
    }
    
    /// <summary>
    /// Generated base relation for 'CustomsWarehouseRole'.
    /// </summary>
    [RelationProperty("CustomsWarehouseRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual CustomsWarehouseRole CustomsWarehouseRole {
      get {
        CustomsWarehouseRole __value;
        if (GetInterceptor<CustomsWarehouseRole>("CustomsWarehouseRole", __GetCustomsWarehouseRoleImpl, out __value))
          return __value;
        else
          return __GetCustomsWarehouseRoleImpl();
      }
      set {
        if (!SetInterceptor<CustomsWarehouseRole>("CustomsWarehouseRole", value, __SetCustomsWarehouseRoleImpl))
          __SetCustomsWarehouseRoleImpl(value);
      }
    }

    private CustomsWarehouseRole __GetCustomsWarehouseRoleImpl() {
      // Same ParentQuery lookup, along CustomsWarehouseRole_RoleMembership.
      return GetParent<CustomsWarehouseRole>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.CustomsWarehouseRole_RoleMembership, PersistenceManager.DefaultQueryStrategy);
    }

    private void __SetCustomsWarehouseRoleImpl(CYRETIX.Sequoia.BusinessObjectModel.CustomsWarehouseRole value) {
      if (value == null) {
        SetNull(RoleIDColumn);
      } else {
        // Copies CustomsWarehouseRoleIDColumn from the parent into the shared RoleIDColumn.
        this.SetColumnValue(RoleIDColumn, value, value.CustomsWarehouseRoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("CustomsWarehouseRole"));
    }
    
    /// <summary>
    /// Generated base relation for 'DepRole'.
    /// </summary>
    [RelationProperty("DepRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual DepRole DepRole {
      get {
        DepRole __value;
        if (GetInterceptor<DepRole>("DepRole", __GetDepRoleImpl, out __value))
          return __value;
        else
          return __GetDepRoleImpl();
      }
      set {
        if (!SetInterceptor<DepRole>("DepRole", value, __SetDepRoleImpl))
          __SetDepRoleImpl(value);
      }
    }

    private DepRole __GetDepRoleImpl() {
      // Parent lookup along DepRole_RoleMembership with the default query strategy.
      return GetParent<DepRole>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.DepRole_RoleMembership, PersistenceManager.DefaultQueryStrategy);
    }

    private void __SetDepRoleImpl(CYRETIX.Sequoia.BusinessObjectModel.DepRole value) {
      if (value == null) {
        SetNull(RoleIDColumn);
      } else {
        // Writes the shared RoleIDColumn from the parent's DepRoleIDColumn.
        this.SetColumnValue(RoleIDColumn, value, value.DepRoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("DepRole"));
    }
    
    /// <summary>
    /// Generated base relation for 'ErtsRole'.
    /// </summary>
    [RelationProperty("ErtsRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual ErtsRole ErtsRole {
      get {
        ErtsRole __value;
        if (GetInterceptor<ErtsRole>("ErtsRole", __GetErtsRoleImpl, out __value))
          return __value;
        else
          return __GetErtsRoleImpl();
      }
      set {
        if (!SetInterceptor<ErtsRole>("ErtsRole", value, __SetErtsRoleImpl))
          __SetErtsRoleImpl(value);
      }
    }

    private ErtsRole __GetErtsRoleImpl() {
      // Parent lookup along ErtsRole_RoleMembership.
      return GetParent<ErtsRole>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.ErtsRole_RoleMembership, PersistenceManager.DefaultQueryStrategy);
    }

    private void __SetErtsRoleImpl(CYRETIX.Sequoia.BusinessObjectModel.ErtsRole value) {
      if (value == null) {
        SetNull(RoleIDColumn);
      } else {
        // Writes the shared RoleIDColumn from ErtsRoleIDColumn, or nulls it when value is null.
        this.SetColumnValue(RoleIDColumn, value, value.ErtsRoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ErtsRole"));
    }
    
    /// <summary>
    /// Generated base relation for 'ExportAirRole'.
    /// </summary>
    [RelationProperty("ExportAirRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual ExportAirRole ExportAirRole {
      get {
        ExportAirRole __value;
        if (GetInterceptor<ExportAirRole>("ExportAirRole", __GetExportAirRoleImpl, out __value))
          return __value;
        else
          return __GetExportAirRoleImpl();
      }
      set {
        if (!SetInterceptor<ExportAirRole>("ExportAirRole", value, __SetExportAirRoleImpl))
          __SetExportAirRoleImpl(value);
      }
    }

    private ExportAirRole __GetExportAirRoleImpl() {
      // Parent lookup along ExportAirRole_RoleMembership.
      return GetParent<ExportAirRole>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.ExportAirRole_RoleMembership, PersistenceManager.DefaultQueryStrategy);
    }

    private void __SetExportAirRoleImpl(CYRETIX.Sequoia.BusinessObjectModel.ExportAirRole value) {
      if (value == null) {
        SetNull(RoleIDColumn);
      } else {
        // Writes the shared RoleIDColumn from the parent's ExportAirRoleIDColumn.
        this.SetColumnValue(RoleIDColumn, value, value.ExportAirRoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ExportAirRole"));
    }
    
    /// <summary>
    /// Generated base relation for 'ExportOceanRole'.
    /// </summary>
    [RelationProperty("ExportOceanRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual ExportOceanRole ExportOceanRole {
      get {
        ExportOceanRole __value;
        if (GetInterceptor<ExportOceanRole>("ExportOceanRole", __GetExportOceanRoleImpl, out __value))
          return __value;
        else
          return __GetExportOceanRoleImpl();
      }
      set {
        if (!SetInterceptor<ExportOceanRole>("ExportOceanRole", value, __SetExportOceanRoleImpl))
          __SetExportOceanRoleImpl(value);
      }
    }

    private ExportOceanRole __GetExportOceanRoleImpl() {
      // Parent lookup along ExportOceanRole_RoleMembership.
      return GetParent<ExportOceanRole>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.ExportOceanRole_RoleMembership, PersistenceManager.DefaultQueryStrategy);
    }

    private void __SetExportOceanRoleImpl(CYRETIX.Sequoia.BusinessObjectModel.ExportOceanRole value) {
      if (value == null) {
        SetNull(RoleIDColumn);
      } else {
        // Writes the shared RoleIDColumn from ExportOceanRoleIDColumn.
        this.SetColumnValue(RoleIDColumn, value, value.ExportOceanRoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ExportOceanRole"));
    }
    
    /// <summary>
    /// Generated base relation for 'ImportAirRole'.
    /// </summary>
    [RelationProperty("ImportAirRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual ImportAirRole ImportAirRole {
      get {
        ImportAirRole __value;
        if (GetInterceptor<ImportAirRole>("ImportAirRole", __GetImportAirRoleImpl, out __value))
          return __value;
        else
          return __GetImportAirRoleImpl();
      }
      set {
        if (!SetInterceptor<ImportAirRole>("ImportAirRole", value, __SetImportAirRoleImpl))
          __SetImportAirRoleImpl(value);
      }
    }

    private ImportAirRole __GetImportAirRoleImpl() {
      // Parent lookup along ImportAirRole_RoleMembership.
      return GetParent<ImportAirRole>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.ImportAirRole_RoleMembership, PersistenceManager.DefaultQueryStrategy);
    }

    private void __SetImportAirRoleImpl(CYRETIX.Sequoia.BusinessObjectModel.ImportAirRole value) {
      if (value == null) {
        SetNull(RoleIDColumn);
      } else {
        // Writes the shared RoleIDColumn from ImportAirRoleIDColumn.
        this.SetColumnValue(RoleIDColumn, value, value.ImportAirRoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ImportAirRole"));
    }
    
    /// <summary>
    /// Generated base relation for 'ImportOceanRole'.
    /// </summary>
    [RelationProperty("ImportOceanRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual ImportOceanRole ImportOceanRole {
      get {
        ImportOceanRole __value;
        if (GetInterceptor<ImportOceanRole>("ImportOceanRole", __GetImportOceanRoleImpl, out __value))
          return __value;
        else
          return __GetImportOceanRoleImpl();
      }
      set {
        if (!SetInterceptor<ImportOceanRole>("ImportOceanRole", value, __SetImportOceanRoleImpl))
          __SetImportOceanRoleImpl(value);
      }
    }

    private ImportOceanRole __GetImportOceanRoleImpl() {
      // Parent lookup along ImportOceanRole_RoleMembership.
      return GetParent<ImportOceanRole>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.ImportOceanRole_RoleMembership, PersistenceManager.DefaultQueryStrategy);
    }

    private void __SetImportOceanRoleImpl(CYRETIX.Sequoia.BusinessObjectModel.ImportOceanRole value) {
      if (value == null) {
        SetNull(RoleIDColumn);
      } else {
        // Writes the shared RoleIDColumn from ImportOceanRoleIDColumn.
        this.SetColumnValue(RoleIDColumn, value, value.ImportOceanRoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ImportOceanRole"));
    }
    
    /// <summary>
    /// Generated base relation for 'JobCostingRole'.
    /// </summary>
    [RelationProperty("JobCostingRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual JobCostingRole JobCostingRole {
      get {
        JobCostingRole __value;
        if (GetInterceptor<JobCostingRole>("JobCostingRole", __GetJobCostingRoleImpl, out __value))
          return __value;
        else
          return __GetJobCostingRoleImpl();
      }
      set {
        if (!SetInterceptor<JobCostingRole>("JobCostingRole", value, __SetJobCostingRoleImpl))
          __SetJobCostingRoleImpl(value);
      }
    }

    private JobCostingRole __GetJobCostingRoleImpl() {
      // Parent lookup along JobCostingRole_RoleMembership.
      return GetParent<JobCostingRole>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.JobCostingRole_RoleMembership, PersistenceManager.DefaultQueryStrategy);
    }

    private void __SetJobCostingRoleImpl(CYRETIX.Sequoia.BusinessObjectModel.JobCostingRole value) {
      if (value == null) {
        SetNull(RoleIDColumn);
      } else {
        // Writes the shared RoleIDColumn from JobCostingRoleIDColumn.
        this.SetColumnValue(RoleIDColumn, value, value.JobCostingRoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("JobCostingRole"));
    }
    
    /// <summary>
    /// Generated base relation for 'NctsControlRole'.
    /// </summary>
    [RelationProperty("NctsControlRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual NctsControlRole NctsControlRole {
      get {
        NctsControlRole __value;
        if (GetInterceptor<NctsControlRole>("NctsControlRole", __GetNctsControlRoleImpl, out __value))
          return __value;
        else
          return __GetNctsControlRoleImpl();
      }
      set {
        if (!SetInterceptor<NctsControlRole>("NctsControlRole", value, __SetNctsControlRoleImpl))
          __SetNctsControlRoleImpl(value);
      }
    }

    private NctsControlRole __GetNctsControlRoleImpl() {
      // Parent lookup along NctsControlRole_RoleMembership.
      return GetParent<NctsControlRole>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.NctsControlRole_RoleMembership, PersistenceManager.DefaultQueryStrategy);
    }

    private void __SetNctsControlRoleImpl(CYRETIX.Sequoia.BusinessObjectModel.NctsControlRole value) {
      if (value == null) {
        SetNull(RoleIDColumn);
      } else {
        // Writes the shared RoleIDColumn from NctsControlRoleIDColumn.
        this.SetColumnValue(RoleIDColumn, value, value.NctsControlRoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("NctsControlRole"));
    }
    
    /// <summary>
    /// Generated base relation for 'CrmRole'.
    /// </summary>
    [RelationProperty("CrmRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual CrmRole CrmRole {
      get {
        CrmRole __value;
        if (GetInterceptor<CrmRole>("CrmRole", __GetCrmRoleImpl, out __value))
          return __value;
        else
          return __GetCrmRoleImpl();
      }
      set {
        if (!SetInterceptor<CrmRole>("CrmRole", value, __SetCrmRoleImpl))
          __SetCrmRoleImpl(value);
      }
    }

    private CrmRole __GetCrmRoleImpl() {
      // Parent lookup along CrmRole_RoleMembership.
      return GetParent<CrmRole>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.CrmRole_RoleMembership, PersistenceManager.DefaultQueryStrategy);
    }

    private void __SetCrmRoleImpl(CYRETIX.Sequoia.BusinessObjectModel.CrmRole value) {
      if (value == null) {
        SetNull(RoleIDColumn);
      } else {
        // Writes the shared RoleIDColumn from CrmRoleIDColumn.
        this.SetColumnValue(RoleIDColumn, value, value.CrmRoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("CrmRole"));
    }
    
    /// <summary>
    /// Generated base relation for 'SecureUser'.
    /// </summary>
    [RelationProperty("SecureUser_RoleMembership", QueryDirection.ParentQuery)]
    public virtual SecureUser SecureUser {
      get {
        SecureUser __value;
        if (GetInterceptor<SecureUser>("SecureUser", __GetSecureUserImpl, out __value))
          return __value;
        else
          return __GetSecureUserImpl();
      }
      set {
        if (!SetInterceptor<SecureUser>("SecureUser", value, __SetSecureUserImpl))
          __SetSecureUserImpl(value);
      }
    }

    private SecureUser __GetSecureUserImpl() {
      // Resolves along SecureUser_RoleMembership, a separate relation that, judging by its setter,
      // uses the same UserIDColumn as the User relation.
      return GetParent<SecureUser>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.SecureUser_RoleMembership, PersistenceManager.DefaultQueryStrategy);
    }

    private void __SetSecureUserImpl(CYRETIX.Sequoia.BusinessObjectModel.SecureUser value) {
      if (value == null) {
        SetNull(UserIDColumn);
      } else {
        // Writes UserIDColumn, the same column the User setter writes, from the parent's
        // UserIDColumn. Assigning SecureUser therefore also changes the key that User resolves
        // through, but only PropertyChanged for "SecureUser" is raised here.
        this.SetColumnValue(UserIDColumn, value, value.UserIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("SecureUser"));
    }
    
    /// <summary>
    /// Generated base relation for 'StandingDataRole'.
    /// </summary>
    [RelationProperty("StandingDataRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual StandingDataRole StandingDataRole {
      get {
        StandingDataRole __value;
        if (GetInterceptor<StandingDataRole>("StandingDataRole", __GetStandingDataRoleImpl, out __value))
          return __value;
        else
          return __GetStandingDataRoleImpl();
      }
      set {
        if (!SetInterceptor<StandingDataRole>("StandingDataRole", value, __SetStandingDataRoleImpl))
          __SetStandingDataRoleImpl(value);
      }
    }

    private StandingDataRole __GetStandingDataRoleImpl() {
      // Parent lookup along StandingDataRole_RoleMembership.
      return GetParent<StandingDataRole>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.StandingDataRole_RoleMembership, PersistenceManager.DefaultQueryStrategy);
    }

    private void __SetStandingDataRoleImpl(CYRETIX.Sequoia.BusinessObjectModel.StandingDataRole value) {
      if (value == null) {
        SetNull(RoleIDColumn);
      } else {
        // Unlike the role setters above, which read a type-named ID column from the parent, this
        // one copies the parent's RoleIDColumn into the shared RoleIDColumn.
        this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("StandingDataRole"));
    }
    
    /// <summary>
    /// Generated base relation for 'NctsRole'.
    /// </summary>
    [RelationProperty("NctsRole_RoleMembership", QueryDirection.ParentQuery)]
    public virtual NctsRole NctsRole {
      get {
        NctsRole __value;
        if (GetInterceptor<NctsRole>("NctsRole", __GetNctsRoleImpl, out __value))
          return __value;
        else
          return __GetNctsRoleImpl();
      }
      set {
        if (!SetInterceptor<NctsRole>("NctsRole", value, __SetNctsRoleImpl))
          __SetNctsRoleImpl(value);
      }
    }

    private NctsRole __GetNctsRoleImpl() {
      // Parent lookup along NctsRole_RoleMembership.
      return GetParent<NctsRole>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.NctsRole_RoleMembership, PersistenceManager.DefaultQueryStrategy);
    }

    private void __SetNctsRoleImpl(CYRETIX.Sequoia.BusinessObjectModel.NctsRole value) {
      if (value == null) {
        SetNull(RoleIDColumn);
      } else {
        // Like StandingDataRole, this reads the parent's RoleIDColumn rather than a type-named
        // column, and writes it into the shared RoleIDColumn.
        this.SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("NctsRole"));
    }
    
    #region IdColumn Property
    /// <summary>
    /// Gets the column in DataTable that corresponds to the 'Id' entity data property.
    /// </summary>
    /// <value>Strongly typed <see cref="DataColumn"/>.</value>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IdColumn {
      // Comes from the typed table, so it depends on TypedTable's cast succeeding.
      get { return TypedTable.IdColumn; }
    }
    #endregion

    #region Id Property
    /// <summary>
    /// Gets the value of the entity data property 'Id'.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid Id {
      // Get-only at the property level, so Id cannot be assigned through this class.
      get {
        System.Guid __value;
        if (GetInterceptor<System.Guid>("Id", __GetIdImpl, out __value))
          return __value;
        else
          return __GetIdImpl();
      }
    }
    
    private System.Guid __GetIdImpl() {
      // Unboxes the stored value to Guid; any other type in the column throws
      // InvalidCastException.
      return (System.Guid)this.GetColumnValue(IdColumn, typeof(System.Guid), false);
    }      
    #endregion

    #region RoleIDColumn Property
    /// <summary>
    /// Gets the column in DataTable that corresponds to the 'RoleID' entity data property.
    /// </summary>
    /// <value>Strongly typed <see cref="DataColumn"/>.</value>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleIDColumn {
      // This single column backs every role relation above apart from User and SecureUser.
      get { return TypedTable.RoleIDColumn; }
    }
    #endregion

    #region RoleID Property
    /// <summary>
    /// Gets or sets the value of the entity data property 'RoleID'.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid RoleID {
      // Reads the raw RoleID Guid through the same interceptor-then-Impl pattern used by the
      // relation getters.
      get {
        System.Guid __value;
        if (GetInterceptor<System.Guid>("RoleID", __GetRoleIDImpl, out __value))
          return __value;
        else
          return __GetRoleIDImpl();
      }
      // Assigning RoleID directly changes which parent every role relation resolves to. Unlike the
      // relation setters, this path raises no PropertyChanged itself.
      set {
        if (!SetInterceptor<System.Guid>("RoleID", value, __SetRoleIDImpl))
          __SetRoleIDImpl(value);
      }
    }
    
    private System.Guid __GetRoleIDImpl() {
      // Unboxes the RoleID column value to Guid.
      return (System.Guid)this.GetColumnValue(RoleIDColumn, typeof(System.Guid), false);
    }

    private void __SetRoleIDImpl(System.Guid value) {
      // Writes the Guid with the two-argument SetColumnValue overload, with no parent entity
      // involved.
      this.SetColumnValue(RoleIDColumn, value);
    }      
    #endregion

    #region UserIDColumn Property
    /// <summary>
    /// Gets the column in DataTable that corresponds to the 'UserID' entity data property.
    /// </summary>
    /// <value>Strongly typed <see cref="DataColumn"/>.</value>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UserIDColumn {
      // Backs both the User and SecureUser relations.
      get { return TypedTable.UserIDColumn; }
    }
    #endregion

    #region UserID Property
    /// <summary>
    /// Gets or sets the value of the entity data property 'UserID'.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid UserID {
      // Raw UserID read, using the same interceptor pattern as RoleID.
      get {
        System.Guid __value;
        if (GetInterceptor<System.Guid>("UserID", __GetUserIDImpl, out __value))
          return __value;
        else
          return __GetUserIDImpl();
      }
      // Assigning UserID directly changes what User and SecureUser resolve to, with no relation
      // change event raised here.
      set {
        if (!SetInterceptor<System.Guid>("UserID", value, __SetUserIDImpl))
          __SetUserIDImpl(value);
      }
    }
    
    private System.Guid __GetUserIDImpl() {
      // Unboxes the UserID column value to Guid.
      return (System.Guid)this.GetColumnValue(UserIDColumn, typeof(System.Guid), false);
    }

    private void __SetUserIDImpl(System.Guid value) {
      // Writes the raw Guid into UserIDColumn without consulting any parent entity.
      this.SetColumnValue(UserIDColumn, value);
    }      
    #endregion

    #region IdEntityColumn Property
    /// <summary>
    /// <see cref="EntityColumn"/> which represents the <see cref="T:RoleMembership.Id"/> entity data property.
    /// </summary>
    public static readonly EntityColumn IdEntityColumn = 
        new EntityColumn(
            typeof(CYRETIX.Sequoia.BusinessObjectModel.RoleMembership),
            /* propertyName */ "Id",
            /* propertyType */ typeof(System.Guid),
            /* isNullable */ false,
            /* isKey */ true,
            /* isForeignKey */ false,
            /* accessType */ DataSourceAccessType.ReadWrite);
    #endregion
    #region RoleIDEntityColumn Property
    /// <summary>
    /// <see cref="EntityColumn"/> which represents the <see cref="T:RoleMembership.RoleID"/> entity data property.
    /// </summary>
    public static readonly EntityColumn RoleIDEntityColumn = 
        new EntityColumn(
            typeof(CYRETIX.Sequoia.BusinessObjectModel.RoleMembership),
            /* propertyName */ "RoleID",
            /* propertyType */ typeof(System.Guid),
            /* isNullable */ false,
            /* isKey */ false,
            /* isForeignKey */ false,
            /* accessType */ DataSourceAccessType.ReadWrite);
    #endregion
    #region UserIDEntityColumn Property
    /// <summary>
    /// <see cref="EntityColumn"/> which represents the <see cref="T:RoleMembership.UserID"/> entity data property.
    /// </summary>
    public static readonly EntityColumn UserIDEntityColumn = 
        new EntityColumn(
            typeof(CYRETIX.Sequoia.BusinessObjectModel.RoleMembership),
            /* propertyName */ "UserID",
            /* propertyType */ typeof(System.Guid),
            /* isNullable */ false,
            /* isKey */ false,
            /* isForeignKey */ false,
            /* accessType */ DataSourceAccessType.ReadWrite);
    #endregion
  }
}
