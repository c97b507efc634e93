/*
 * Maps one row of a typed table that links a profile to a role, exposing its three Guid columns
 * and its parent entities as typed properties. Every public property follows one path: the getter
 * first offers the read to GetInterceptor together with a delegate to its private Impl method, and
 * it falls back to calling that Impl itself when the interceptor returns false; setters do the
 * same through SetInterceptor. The Impl getters read columns through GetColumnValue or fetch
 * parents through GetParent with a named relation and the default query strategy. Relation setters
 * write either NctsProfileIDColumn or RoleIDColumn, the one column that all twelve role properties
 * share, and then raise PropertyChanged under the relation name. Static EntityColumn fields
 * describe the same three columns for use in queries.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using FensaFen.Util;
 
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
 
namespace CYRETIX.Sequoia.SecurityObjectModel {
/// <summary>
/// The generated base class for <see cref="NctsRoleProfile"/> business object.
/// </summary>
/// <remarks>
/// This class is not intended to be instantiated directly.
/// Instead use the concrete business object class, <see cref="NctsRoleProfile"/>.
/// </remarks>
/// <seealso cref="NctsRoleProfile"/> 
[Serializable]
public abstract class NctsRoleProfileDataRow : CyretixBusinessObject, IRdbEntity {

  /// <summary>
  /// The constructor.
  /// </summary>
  /// <param name="pRowBuilder">A row builder object returned from the DataTable.NewEntityRow method.</param>
  protected NctsRoleProfileDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

  /// <summary>
  /// The Table instance containing this entity.
  /// </summary>
  [BindingBrowsable(false)]
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  public new NctsRoleProfileDataTable TypedTable {
    // The direct cast throws InvalidCastException when the row belongs to a table of any other
    // type, so rows of this class must come from a NctsRoleProfileDataTable.
    get {return (NctsRoleProfileDataTable)Table;}
  }

  /// <summary>
  /// The runtime type of this entity's table.
  /// </summary>
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  public static new Type GetTableType() {
    // Static and hidden with new, so which table type comes back depends on the compile-time type
    // named in the call, not on the runtime type of any row.
    return typeof(NctsRoleProfileDataTable);
  }

  /// <summary>
  /// A Sql 'where clause' that will be appended to any calls to a Sql Select.
  /// </summary>
  [BindingBrowsable(false)]
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual string SqlWhereClause {get {return "";}}

  /// <summary>
  /// Forces Sql 'DISTINCT' keyword to be inserted after 'SELECT' in a Sql Select statement.
  /// </summary>
  [BindingBrowsable(false)]
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual bool ForceSqlDistinct {get {return false;}}

  /// <summary>
  /// Gets and optionally sets the NctsProfile parent entity related to this entity.
  /// </summary>
  [RelationProperty("NctsProfile_NctsRoleProfile", QueryDirection.ChildQuery)]
  public virtual NctsProfile NctsProfile { 
    // When GetInterceptor returns true, its out value is returned as it is, even if it is null;
    // only a false result makes this getter read the parent itself through GetNctsProfileImpl.
    get {
      NctsProfile value;
      if (GetInterceptor<NctsProfile>("NctsProfile", new PropertyGetterCore<NctsProfile>(GetNctsProfileImpl), out value)) {
        return value;
      } else {
        return GetNctsProfileImpl();
      }
    }
    set {
      // When SetInterceptor returns true, the direct SetNctsProfileImpl call is skipped, so the
      // key write and the change notification then depend on what the interceptor does with the
      // delegate it was given.
      if (!SetInterceptor<NctsProfile>("NctsProfile", value, new PropertySetterCore<NctsProfile>(SetNctsProfileImpl))) {
        SetNctsProfileImpl(value);
      }
    }
  } 

  private NctsProfile GetNctsProfileImpl() {
    // Resolves the parent through the NctsProfile_NctsRoleProfile relation, always with
    // PersistenceManager.DefaultQueryStrategy, so callers of this property cannot choose another
    // strategy.
    return GetParent<NctsProfile>(EntityRelations.NctsProfile_NctsRoleProfile, PersistenceManager.DefaultQueryStrategy);
  }

  private void SetNctsProfileImpl(NctsProfile value) {
    // A null parent clears NctsProfileIDColumn through SetNull instead of writing any key value.
    if (value == null) {
      SetNull(NctsProfileIDColumn);
    } else {
      // Passes the parent together with its own NctsProfileIDColumn as the source for this row's
      // column of the same name, so assigning profile p ties this row's NctsProfileID to the value
      // held in p.
      SetColumnValue(NctsProfileIDColumn, value, value.NctsProfileIDColumn);
    }
    // Raised on both the null and the non-null path, and under the relation name NctsProfile
    // rather than the name of the column that changed.
    OnPropertyChanged(new PropertyChangedEventArgs("NctsProfile"));
  }

  /// <summary>
  /// Gets and optionally sets the CfspControlRole parent entity related to this entity.
  /// </summary>
  [RelationProperty("CfspControlRole_NctsRoleProfile", QueryDirection.ChildQuery)]
  public virtual CfspControlRole CfspControlRole { 
    get {
      CfspControlRole value;
      // Same interceptor-then-Impl path as NctsProfile, but the parent type is CfspControlRole,
      // and the value read here is whatever GetInterceptor placed in its out parameter.
      if (GetInterceptor<CfspControlRole>("CfspControlRole", new PropertyGetterCore<CfspControlRole>(GetCfspControlRoleImpl), out value)) {
        return value;
      } else {
        return GetCfspControlRoleImpl();
      }
    }
    set {
      if (!SetInterceptor<CfspControlRole>("CfspControlRole", value, new PropertySetterCore<CfspControlRole>(SetCfspControlRoleImpl))) {
        SetCfspControlRoleImpl(value);
      }
    }
  } 

  private CfspControlRole GetCfspControlRoleImpl() {
    // Each role getter differs only in the relation it names; this one uses
    // CfspControlRole_NctsRoleProfile.
    return GetParent<CfspControlRole>(EntityRelations.CfspControlRole_NctsRoleProfile, PersistenceManager.DefaultQueryStrategy);
  }

  private void SetCfspControlRoleImpl(CfspControlRole value) {
    if (value == null) {
      // Clearing this role sets RoleIDColumn to null, and every other role setter writes that same
      // column, so this also clears the key that those setters assigned.
      SetNull(RoleIDColumn);
    } else {
      // The parent's RoleIDColumn is the source, so each role type must expose a column of that
      // name; assigning a CfspControlRole c replaces whatever key a different role property wrote
      // before with the one held in c.
      SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
    }
    OnPropertyChanged(new PropertyChangedEventArgs("CfspControlRole"));
  }

  /// <summary>
  /// Gets and optionally sets the CustomsWarehouseRole parent entity related to this entity.
  /// </summary>
  [RelationProperty("CustomsWarehouseRole_NctsRoleProfile", QueryDirection.ChildQuery)]
  public virtual CustomsWarehouseRole CustomsWarehouseRole { 
    get {
      CustomsWarehouseRole value;
      if (GetInterceptor<CustomsWarehouseRole>("CustomsWarehouseRole", new PropertyGetterCore<CustomsWarehouseRole>(GetCustomsWarehouseRoleImpl), out value)) {
        return value;
      } else {
        return GetCustomsWarehouseRoleImpl();
      }
    }
    set {
      // A true result here means SetCustomsWarehouseRoleImpl is not called on this path, so
      // RoleIDColumn is not written and no PropertyChanged is raised unless the interceptor
      // invokes the delegate.
      if (!SetInterceptor<CustomsWarehouseRole>("CustomsWarehouseRole", value, new PropertySetterCore<CustomsWarehouseRole>(SetCustomsWarehouseRoleImpl))) {
        SetCustomsWarehouseRoleImpl(value);
      }
    }
  } 

  private CustomsWarehouseRole GetCustomsWarehouseRoleImpl() {
    return GetParent<CustomsWarehouseRole>(EntityRelations.CustomsWarehouseRole_NctsRoleProfile, PersistenceManager.DefaultQueryStrategy);
  }

  private void SetCustomsWarehouseRoleImpl(CustomsWarehouseRole value) {
    if (value == null) {
      SetNull(RoleIDColumn);
    } else {
      SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
    }
    // The notification carries the name CustomsWarehouseRole even though the column that changed
    // is RoleIDColumn, which the other role setters also write.
    OnPropertyChanged(new PropertyChangedEventArgs("CustomsWarehouseRole"));
  }

  /// <summary>
  /// Gets and optionally sets the DepRole parent entity related to this entity.
  /// </summary>
  [RelationProperty("DepRole_NctsRoleProfile", QueryDirection.ChildQuery)]
  public virtual DepRole DepRole { 
    get {
      DepRole value;
      // A new delegate to GetDepRoleImpl is built on every read and handed to GetInterceptor, so
      // the interceptor has the default lookup available to call itself.
      if (GetInterceptor<DepRole>("DepRole", new PropertyGetterCore<DepRole>(GetDepRoleImpl), out value)) {
        return value;
      } else {
        return GetDepRoleImpl();
      }
    }
    set {
      if (!SetInterceptor<DepRole>("DepRole", value, new PropertySetterCore<DepRole>(SetDepRoleImpl))) {
        SetDepRoleImpl(value);
      }
    }
  } 

  private DepRole GetDepRoleImpl() {
    return GetParent<DepRole>(EntityRelations.DepRole_NctsRoleProfile, PersistenceManager.DefaultQueryStrategy);
  }

  private void SetDepRoleImpl(DepRole value) {
    if (value == null) {
      SetNull(RoleIDColumn);
    } else {
      // For example, after DepRole = d and then ErtsRole = e, RoleIDColumn ends up sourced from
      // e's RoleIDColumn, because both setters target the same column and the later write wins.
      SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
    }
    OnPropertyChanged(new PropertyChangedEventArgs("DepRole"));
  }

  /// <summary>
  /// Gets and optionally sets the ErtsRole parent entity related to this entity.
  /// </summary>
  [RelationProperty("ErtsRole_NctsRoleProfile", QueryDirection.ChildQuery)]
  public virtual ErtsRole ErtsRole { 
    get {
      ErtsRole value;
      if (GetInterceptor<ErtsRole>("ErtsRole", new PropertyGetterCore<ErtsRole>(GetErtsRoleImpl), out value)) {
        return value;
      } else {
        return GetErtsRoleImpl();
      }
    }
    set {
      if (!SetInterceptor<ErtsRole>("ErtsRole", value, new PropertySetterCore<ErtsRole>(SetErtsRoleImpl))) {
        SetErtsRoleImpl(value);
      }
    }
  } 

  private ErtsRole GetErtsRoleImpl() {
    // Every read issues a fresh GetParent call; this class declares no instance fields, so it
    // keeps no cached parent between reads.
    return GetParent<ErtsRole>(EntityRelations.ErtsRole_NctsRoleProfile, PersistenceManager.DefaultQueryStrategy);
  }

  private void SetErtsRoleImpl(ErtsRole value) {
    if (value == null) {
      SetNull(RoleIDColumn);
    } else {
      SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
    }
    // Listeners see only the name ErtsRole, even though a change to RoleIDColumn also affects the
    // column that the other role setters write.
    OnPropertyChanged(new PropertyChangedEventArgs("ErtsRole"));
  }

  /// <summary>
  /// Gets and optionally sets the ExportAirRole parent entity related to this entity.
  /// </summary>
  [RelationProperty("ExportAirRole_NctsRoleProfile", QueryDirection.ChildQuery)]
  public virtual ExportAirRole ExportAirRole { 
    get {
      ExportAirRole value;
      if (GetInterceptor<ExportAirRole>("ExportAirRole", new PropertyGetterCore<ExportAirRole>(GetExportAirRoleImpl), out value)) {
        return value;
      } else {
        return GetExportAirRoleImpl();
      }
    }
    set {
      if (!SetInterceptor<ExportAirRole>("ExportAirRole", value, new PropertySetterCore<ExportAirRole>(SetExportAirRoleImpl))) {
        SetExportAirRoleImpl(value);
      }
    }
  } 

  private ExportAirRole GetExportAirRoleImpl() {
    // The relation named here decides which parent type is matched; the property itself makes no
    // check of what kind of role the current RoleID belongs to.
    return GetParent<ExportAirRole>(EntityRelations.ExportAirRole_NctsRoleProfile, PersistenceManager.DefaultQueryStrategy);
  }

  private void SetExportAirRoleImpl(ExportAirRole value) {
    if (value == null) {
      SetNull(RoleIDColumn);
    } else {
      // Assigning an ExportAirRole overwrites RoleIDColumn even if this row was previously linked
      // through a different role property.
      SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
    }
    OnPropertyChanged(new PropertyChangedEventArgs("ExportAirRole"));
  }

  /// <summary>
  /// Gets and optionally sets the ExportOceanRole parent entity related to this entity.
  /// </summary>
  [RelationProperty("ExportOceanRole_NctsRoleProfile", QueryDirection.ChildQuery)]
  public virtual ExportOceanRole ExportOceanRole { 
    get {
      ExportOceanRole value;
      if (GetInterceptor<ExportOceanRole>("ExportOceanRole", new PropertyGetterCore<ExportOceanRole>(GetExportOceanRoleImpl), out value)) {
        return value;
      } else {
        return GetExportOceanRoleImpl();
      }
    }
    set {
      if (!SetInterceptor<ExportOceanRole>("ExportOceanRole", value, new PropertySetterCore<ExportOceanRole>(SetExportOceanRoleImpl))) {
        SetExportOceanRoleImpl(value);
      }
    }
  } 

  private ExportOceanRole GetExportOceanRoleImpl() {
    // Looked up through ExportOceanRole_NctsRoleProfile with the default strategy, like every
    // other role getter in this class.
    return GetParent<ExportOceanRole>(EntityRelations.ExportOceanRole_NctsRoleProfile, PersistenceManager.DefaultQueryStrategy);
  }

  private void SetExportOceanRoleImpl(ExportOceanRole value) {
    if (value == null) {
      SetNull(RoleIDColumn);
    } else {
      SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
    }
    // Raised after the column write on both branches, so handlers read the updated RoleIDColumn.
    OnPropertyChanged(new PropertyChangedEventArgs("ExportOceanRole"));
  }

  /// <summary>
  /// Gets and optionally sets the ImportAirRole parent entity related to this entity.
  /// </summary>
  [RelationProperty("ImportAirRole_NctsRoleProfile", QueryDirection.ChildQuery)]
  public virtual ImportAirRole ImportAirRole { 
    get {
      ImportAirRole value;
      if (GetInterceptor<ImportAirRole>("ImportAirRole", new PropertyGetterCore<ImportAirRole>(GetImportAirRoleImpl), out value)) {
        return value;
      } else {
        return GetImportAirRoleImpl();
      }
    }
    set {
      if (!SetInterceptor<ImportAirRole>("ImportAirRole", value, new PropertySetterCore<ImportAirRole>(SetImportAirRoleImpl))) {
        SetImportAirRoleImpl(value);
      }
    }
  } 

  private ImportAirRole GetImportAirRoleImpl() {
    // Uses the ImportAirRole_NctsRoleProfile relation; apart from that relation and the return
    // type, this getter matches the other role getters.
    return GetParent<ImportAirRole>(EntityRelations.ImportAirRole_NctsRoleProfile, PersistenceManager.DefaultQueryStrategy);
  }

  private void SetImportAirRoleImpl(ImportAirRole value) {
    if (value == null) {
      SetNull(RoleIDColumn);
    } else {
      SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
    }
    // The event name matches the property name, so bindings to ImportAirRole refresh while
    // bindings to the other role properties receive no event from this setter.
    OnPropertyChanged(new PropertyChangedEventArgs("ImportAirRole"));
  }

  /// <summary>
  /// Gets and optionally sets the ImportOceanRole parent entity related to this entity.
  /// </summary>
  [RelationProperty("ImportOceanRole_NctsRoleProfile", QueryDirection.ChildQuery)]
  public virtual ImportOceanRole ImportOceanRole { 
    get {
      ImportOceanRole value;
      if (GetInterceptor<ImportOceanRole>("ImportOceanRole", new PropertyGetterCore<ImportOceanRole>(GetImportOceanRoleImpl), out value)) {
        return value;
      } else {
        return GetImportOceanRoleImpl();
      }
    }
    set {
      if (!SetInterceptor<ImportOceanRole>("ImportOceanRole", value, new PropertySetterCore<ImportOceanRole>(SetImportOceanRoleImpl))) {
        SetImportOceanRoleImpl(value);
      }
    }
  } 

  private ImportOceanRole GetImportOceanRoleImpl() {
    // Resolves the ImportOceanRole parent through its own relation, always with
    // PersistenceManager.DefaultQueryStrategy.
    return GetParent<ImportOceanRole>(EntityRelations.ImportOceanRole_NctsRoleProfile, PersistenceManager.DefaultQueryStrategy);
  }

  private void SetImportOceanRoleImpl(ImportOceanRole value) {
    if (value == null) {
      SetNull(RoleIDColumn);
    } else {
      // Copies the key from the ImportOceanRole's RoleIDColumn, which takes over the shared column
      // from any earlier role assignment.
      SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
    }
    OnPropertyChanged(new PropertyChangedEventArgs("ImportOceanRole"));
  }

  /// <summary>
  /// Gets and optionally sets the JobCostingRole parent entity related to this entity.
  /// </summary>
  [RelationProperty("JobCostingRole_NctsRoleProfile", QueryDirection.ChildQuery)]
  public virtual JobCostingRole JobCostingRole { 
    get {
      JobCostingRole value;
      if (GetInterceptor<JobCostingRole>("JobCostingRole", new PropertyGetterCore<JobCostingRole>(GetJobCostingRoleImpl), out value)) {
        return value;
      } else {
        return GetJobCostingRoleImpl();
      }
    }
    set {
      if (!SetInterceptor<JobCostingRole>("JobCostingRole", value, new PropertySetterCore<JobCostingRole>(SetJobCostingRoleImpl))) {
        SetJobCostingRoleImpl(value);
      }
    }
  } 

  private JobCostingRole GetJobCostingRoleImpl() {
    // Uses the JobCostingRole_NctsRoleProfile relation and, like the other getters, passes no
    // strategy chosen by the caller.
    return GetParent<JobCostingRole>(EntityRelations.JobCostingRole_NctsRoleProfile, PersistenceManager.DefaultQueryStrategy);
  }

  private void SetJobCostingRoleImpl(JobCostingRole value) {
    if (value == null) {
      SetNull(RoleIDColumn);
    } else {
      // Writes the shared RoleIDColumn from the JobCostingRole's own RoleIDColumn, following the
      // same rule as the other role setters.
      SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
    }
    OnPropertyChanged(new PropertyChangedEventArgs("JobCostingRole"));
  }

  /// <summary>
  /// Gets and optionally sets the NctsControlRole parent entity related to this entity.
  /// </summary>
  [RelationProperty("NctsControlRole_NctsRoleProfile", QueryDirection.ChildQuery)]
  public virtual NctsControlRole NctsControlRole { 
    get {
      NctsControlRole value;
      if (GetInterceptor<NctsControlRole>("NctsControlRole", new PropertyGetterCore<NctsControlRole>(GetNctsControlRoleImpl), out value)) {
        return value;
      } else {
        return GetNctsControlRoleImpl();
      }
    }
    set {
      if (!SetInterceptor<NctsControlRole>("NctsControlRole", value, new PropertySetterCore<NctsControlRole>(SetNctsControlRoleImpl))) {
        SetNctsControlRoleImpl(value);
      }
    }
  } 

  private NctsControlRole GetNctsControlRoleImpl() {
    // Fetches the NctsControlRole parent through NctsControlRole_NctsRoleProfile; a repeated read
    // runs GetParent again.
    return GetParent<NctsControlRole>(EntityRelations.NctsControlRole_NctsRoleProfile, PersistenceManager.DefaultQueryStrategy);
  }

  private void SetNctsControlRoleImpl(NctsControlRole value) {
    if (value == null) {
      SetNull(RoleIDColumn);
    } else {
      // Sourced from the NctsControlRole's RoleIDColumn; a later assignment to any other role
      // property replaces this value.
      SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
    }
    OnPropertyChanged(new PropertyChangedEventArgs("NctsControlRole"));
  }

  /// <summary>
  /// Gets and optionally sets the CrmRole parent entity related to this entity.
  /// </summary>
  [RelationProperty("CrmRole_NctsRoleProfile", QueryDirection.ChildQuery)]
  public virtual CrmRole CrmRole { 
    get {
      CrmRole value;
      if (GetInterceptor<CrmRole>("CrmRole", new PropertyGetterCore<CrmRole>(GetCrmRoleImpl), out value)) {
        return value;
      } else {
        return GetCrmRoleImpl();
      }
    }
    set {
      if (!SetInterceptor<CrmRole>("CrmRole", value, new PropertySetterCore<CrmRole>(SetCrmRoleImpl))) {
        SetCrmRoleImpl(value);
      }
    }
  } 

  private CrmRole GetCrmRoleImpl() {
    // Uses the CrmRole_NctsRoleProfile relation with the default query strategy.
    return GetParent<CrmRole>(EntityRelations.CrmRole_NctsRoleProfile, PersistenceManager.DefaultQueryStrategy);
  }

  private void SetCrmRoleImpl(CrmRole value) {
    if (value == null) {
      // Setting CrmRole to null nulls the shared RoleIDColumn, so it also clears a key that was
      // set through StandingDataRole or any other role property.
      SetNull(RoleIDColumn);
    } else {
      SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
    }
    OnPropertyChanged(new PropertyChangedEventArgs("CrmRole"));
  }

  /// <summary>
  /// Gets and optionally sets the StandingDataRole parent entity related to this entity.
  /// </summary>
  [RelationProperty("StandingDataRole_NctsRoleProfile", QueryDirection.ChildQuery)]
  public virtual StandingDataRole StandingDataRole { 
    get {
      StandingDataRole value;
      if (GetInterceptor<StandingDataRole>("StandingDataRole", new PropertyGetterCore<StandingDataRole>(GetStandingDataRoleImpl), out value)) {
        return value;
      } else {
        return GetStandingDataRoleImpl();
      }
    }
    set {
      if (!SetInterceptor<StandingDataRole>("StandingDataRole", value, new PropertySetterCore<StandingDataRole>(SetStandingDataRoleImpl))) {
        SetStandingDataRoleImpl(value);
      }
    }
  } 

  private StandingDataRole GetStandingDataRoleImpl() {
    // Uses StandingDataRole_NctsRoleProfile, the last of the role relations this row exposes.
    return GetParent<StandingDataRole>(EntityRelations.StandingDataRole_NctsRoleProfile, PersistenceManager.DefaultQueryStrategy);
  }

  private void SetStandingDataRoleImpl(StandingDataRole value) {
    if (value == null) {
      SetNull(RoleIDColumn);
    } else {
      SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
    }
    // As in every relation setter, the event is raised even when value is null.
    OnPropertyChanged(new PropertyChangedEventArgs("StandingDataRole"));
  }

  /// <summary>
  /// The underlying data column for the NctsRoleProfileID property.
  /// </summary>
  [BindingBrowsable(false)]
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn NctsRoleProfileIDColumn {get {return TypedTable.NctsRoleProfileIDColumn;}}

  /// <summary>
  /// This entity's primary key.
  /// </summary>
  [DBDataType(typeof(Guid))]
  public virtual Guid NctsRoleProfileID {
    // The property has a getter only, so it offers no way to assign the primary key through this
    // class.
    get {
      Guid value;
      if (GetInterceptor<Guid>("NctsRoleProfileID", new PropertyGetterCore<Guid>(GetNctsRoleProfileIDImpl), out value)) {
        return value;
      } else {
        return GetNctsRoleProfileIDImpl();
      }
    }
  } 

  private Guid GetNctsRoleProfileIDImpl() {
    // The boxed column value is unboxed with a direct cast, which throws unless GetColumnValue
    // returns a Guid.
    return (Guid)GetColumnValue(NctsRoleProfileIDColumn, typeof(Guid), false);
  }

  /// <summary>
  /// The underlying data column for the RoleID property.
  /// </summary>
  [BindingBrowsable(false)]
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn RoleIDColumn {get {return TypedTable.RoleIDColumn;}}

  /// <summary>
  /// This is the raw key that all role relation setters write; assigning it directly skips those
  /// setters, so none of their OnPropertyChanged calls run.
  /// </summary>
  [DBDataType(typeof(Guid))]
  public virtual Guid RoleID {
    get {
      Guid value;
      // Follows the same path as the relation getters: the interceptor's out value is used when it
      // returns true, and the column is read only otherwise.
      if (GetInterceptor<Guid>("RoleID", new PropertyGetterCore<Guid>(GetRoleIDImpl), out value)) {
        return value;
      } else {
        return GetRoleIDImpl();
      }
    }
    set {
      if (!SetInterceptor<Guid>("RoleID", value, new PropertySetterCore<Guid>(SetRoleIDImpl))) {
        SetRoleIDImpl(value);
      }
    }
  } 

  private Guid GetRoleIDImpl() {
    // Reads RoleIDColumn with the same direct Guid cast as the primary key getter.
    return (Guid)GetColumnValue(RoleIDColumn, typeof(Guid), false);
  }

  private void SetRoleIDImpl(Guid value) {
    // Uses the two-argument SetColumnValue with the Guid itself, unlike the relation setters,
    // which pass a parent entity and that parent's column.
    SetColumnValue(RoleIDColumn, value);
  }

  /// <summary>
  /// The underlying data column for the NctsProfileID property.
  /// </summary>
  [BindingBrowsable(false)]
  [EditorBrowsable(EditorBrowsableState.Advanced)]
  public virtual DataColumn NctsProfileIDColumn {get {return TypedTable.NctsProfileIDColumn;}}

  /// <summary>
  /// Writes the same NctsProfileIDColumn that the NctsProfile setter fills from a parent row, but
  /// it takes the Guid directly.
  /// </summary>
  [DBDataType(typeof(Guid))]
  public virtual Guid NctsProfileID {
    get {
      Guid value;
      if (GetInterceptor<Guid>("NctsProfileID", new PropertyGetterCore<Guid>(GetNctsProfileIDImpl), out value)) {
        return value;
      } else {
        return GetNctsProfileIDImpl();
      }
    }
    set {
      // When SetInterceptor returns false, the Guid is written by SetNctsProfileIDImpl with no
      // PropertyChanged raised in this class.
      if (!SetInterceptor<Guid>("NctsProfileID", value, new PropertySetterCore<Guid>(SetNctsProfileIDImpl))) {
        SetNctsProfileIDImpl(value);
      }
    }
  } 

  private Guid GetNctsProfileIDImpl() {
    // Unboxed by a direct cast, so the column must hold a Guid for this read to succeed.
    return (Guid)GetColumnValue(NctsProfileIDColumn, typeof(Guid), false);
  }

  private void SetNctsProfileIDImpl(Guid value) {
    // No event is raised here; only the NctsProfile relation setter calls OnPropertyChanged for
    // this column.
    SetColumnValue(NctsProfileIDColumn, value);
  }

  /// <summary>
  /// An FensaFen.Persistence.EntityColumn instance that provides BusinessObjectClass.PropertyName extension properties to be used in query predicates, sorts, property selects, etc.
  /// </summary>
  public static readonly EntityColumn NctsRoleProfileIDEntityColumn =
      new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsRoleProfile), "NctsRoleProfileID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

  /// <summary>
  /// An FensaFen.Persistence.EntityColumn instance that provides BusinessObjectClass.PropertyName extension properties to be used in query predicates, sorts, property selects, etc.
  /// </summary>
  public static readonly EntityColumn RoleIDEntityColumn =
      new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsRoleProfile), "RoleID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

  /// <summary>
  /// An FensaFen.Persistence.EntityColumn instance that provides BusinessObjectClass.PropertyName extension properties to be used in query predicates, sorts, property selects, etc.
  /// </summary>
  public static readonly EntityColumn NctsProfileIDEntityColumn =
      new EntityColumn(typeof(CYRETIX.Sequoia.SecurityObjectModel.NctsRoleProfile), "NctsProfileID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

}
}
