namespace CYRETIX.Sequoia.SecurityObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Provides business logic for ExportAirRoleSettingDataRow entities, which represent 
  /// rows of ExportAirRoleSettingDataTable instances.
  /// </summary>
  [Serializable()]
  public abstract class ExportAirRoleSettingDataRow : CyretixBusinessObject, IRdbEntity {

    /// <summary>
    /// Instances are not created directly. Instead, use the
    /// ExportAirRoleSettingDataTable's CreateRow or AddExportAirRoleSettingDataRow
    /// methods and then Add the row to the table as part of
    /// either an AtlasTable construction or an AtlasRowCollection.
    /// </summary>
    /// <param name="rowBuilder">
    /// The builder that holds the values for this ExportAirRoleSettingDataRow
    /// </param>
    protected ExportAirRoleSettingDataRow(DataRowBuilder rowBuilder) : base(rowBuilder) { }

    /// <summary>
    /// Type safe access to the ExportAirRoleSettingDataTable to which this 
    /// row belongs. Returns null if this row does not currently 
    /// belong to table.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public ExportAirRoleSettingDataTable TypedTable {
      get {
        return (ExportAirRoleSettingDataTable)this.Table;
      }
    }

    /// <summary>
    /// Returns the table type for this ExportAirRoleSettingDataRow's underlying table.
    /// </summary>
    /// <returns>
    /// Returns a Type corresponding to ExportAirRoleSettingDataTable instances.
    /// </returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(ExportAirRoleSettingDataTable);
    }

    /// <summary>
    /// This property is used internally to provide a SQL where clause for this entity.
    /// This behavior can be modified by editing this class object, which is generated
    /// once and never regenerated.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }

    /// <summary>
    /// This property is used internally to instruct the persistence layer to
    /// add a DISTINCT modifier to SQL queries on the ExportAirRoleSettingDataTable.
    /// This behavior can be modified by editing this class object, which is generated
    /// once and never regenerated.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }

    /// <summary>
    /// Gets/sets the parent ExportAirRole of this ExportAirRoleSetting instance.
    /// </summary>
    [RelationProperty("ExportAirRole_ExportAirRoleSetting", QueryDirection.ParentQuery)]
    public virtual ExportAirRole ExportAirRole {
      get {
        ExportAirRole interceptable;
        if (this.GetInterceptor("ExportAirRole", delegate() { return this.GetExportAirRoleImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetExportAirRoleImpl();
        }
      }
      set {
        if (!this.SetInterceptor("ExportAirRole", value, delegate(ExportAirRole value2) { this.SetExportAirRoleImpl(value2); })) {
          this.SetExportAirRoleImpl(value);
        }
      }
    }

    private ExportAirRole GetExportAirRoleImpl() {
      return this.GetParent<ExportAirRole>(EntityRelations.ExportAirRole_ExportAirRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetExportAirRoleImpl(ExportAirRole value) {
      if (value == null) {
        this.SetNull(this.RoleIDColumn);
      }
      else {
        this.SetColumnValue(this.RoleIDColumn, value, value.RoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ExportAirRole"));
    }

    /// <summary>
    /// Gets/sets the parent ExportAirRoleSetting of this ExportAirRoleSetting instance.
    /// </summary>
    [RelationProperty("ExportAirRoleSetting_ExportAirRoleSetting", QueryDirection.ParentQuery)]
    public virtual ExportAirRoleSetting ExportAirRoleSetting {
      get {
        ExportAirRoleSetting interceptable;
        if (this.GetInterceptor("ExportAirRoleSetting", delegate() { return this.GetExportAirRoleSettingImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetExportAirRoleSettingImpl();
        }
      }
      set {
        if (!this.SetInterceptor("ExportAirRoleSetting", value, delegate(ExportAirRoleSetting value2) { this.SetExportAirRoleSettingImpl(value2); })) {
          this.SetExportAirRoleSettingImpl(value);
        }
      }
    }

    private ExportAirRoleSetting GetExportAirRoleSettingImpl() {
      return this.GetParent<ExportAirRoleSetting>(EntityRelations.ExportAirRoleSetting_ExportAirRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetExportAirRoleSettingImpl(ExportAirRoleSetting value) {
      if (value == null) {
        this.SetNull(this.ExportAirRoleIDColumn);
      }
      else {
        this.SetColumnValue(this.ExportAirRoleIDColumn, value, value.ExportAirRoleIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("ExportAirRoleSetting"));
    }

    /// <summary>
    /// Gets a ReadOnlyEntityList containing all the child ExportAirRoleSetting entities.
    /// </summary>
    [RelationProperty("ExportAirRoleSetting_ExportAirRoleSetting", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ExportAirRoleSetting> ExportAirRoleSettings {
      get {
        ReadOnlyEntityList<ExportAirRoleSetting> interceptable;
        if (this.GetInterceptor("ExportAirRoleSettings", delegate() { return this.GetExportAirRoleSettingsImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetExportAirRoleSettingsImpl();
        }
      }
    }

    private ReadOnlyEntityList<ExportAirRoleSetting> GetExportAirRoleSettingsImpl() {
      return this.GetManagedChildren<ExportAirRoleSetting>(EntityRelations.ExportAirRoleSetting_ExportAirRoleSetting);
    }

    /// <summary>
    /// Gets/sets the parent Representation of this ExportAirRoleSetting instance.
    /// </summary>
    [RelationProperty("Representation_ExportAirRoleSetting", QueryDirection.ParentQuery)]
    public virtual Representation DefaultRepresentation {
      get {
        Representation interceptable;
        if (this.GetInterceptor("DefaultRepresentation", delegate() { return this.GetDefaultRepresentationImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetDefaultRepresentationImpl();
        }
      }
      set {
        if (!this.SetInterceptor("DefaultRepresentation", value, delegate(Representation value2) { this.SetDefaultRepresentationImpl(value2); })) {
          this.SetDefaultRepresentationImpl(value);
        }
      }
    }

    private Representation GetDefaultRepresentationImpl() {
      return this.GetParent<Representation>(EntityRelations.Representation_ExportAirRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetDefaultRepresentationImpl(Representation value) {
      if (value == null) {
        this.SetNull(this.DefaultRepresentationIDColumn);
      }
      else {
        this.SetColumnValue(this.DefaultRepresentationIDColumn, value, value.RepresentationIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("DefaultRepresentation"));
    }

    /// <summary>
    /// Gets/sets the parent BifaTradingCondition of this ExportAirRoleSetting instance.
    /// </summary>
    [RelationProperty("BifaTradingCondition_ExportAirRoleSetting", QueryDirection.ParentQuery)]
    public virtual BifaTradingCondition BifaTradingCondition {
      get {
        BifaTradingCondition interceptable;
        if (this.GetInterceptor("BifaTradingCondition", delegate() { return this.GetBifaTradingConditionImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetBifaTradingConditionImpl();
        }
      }
      set {
        if (!this.SetInterceptor("BifaTradingCondition", value, delegate(BifaTradingCondition value2) { this.SetBifaTradingConditionImpl(value2); })) {
          this.SetBifaTradingConditionImpl(value);
        }
      }
    }

    private BifaTradingCondition GetBifaTradingConditionImpl() {
      return this.GetParent<BifaTradingCondition>(EntityRelations.BifaTradingCondition_ExportAirRoleSetting, this.PersistenceManager.DefaultQueryStrategy);
    }

    private void SetBifaTradingConditionImpl(BifaTradingCondition value) {
      if (value == null) {
        this.SetNull(this.BifaTradingConditionsIDColumn);
      }
      else {
        this.SetColumnValue(this.BifaTradingConditionsIDColumn, value, value.BifaTradingConditionIDColumn);
      }
      OnPropertyChanged(new PropertyChangedEventArgs("BifaTradingCondition"));
    }

    /// <summary>
    /// Gets a ReadOnlyEntityList containing all the child ExportAirRoleBadge entities.
    /// </summary>
    [RelationProperty("ExportAirRoleSetting_ExportAirRoleBadge", QueryDirection.ChildQuery)]
    public virtual ReadOnlyEntityList<ExportAirRoleBadge> ExportAirRoleBadges {
      get {
        ReadOnlyEntityList<ExportAirRoleBadge> interceptable;
        if (this.GetInterceptor("ExportAirRoleBadges", delegate() { return this.GetExportAirRoleBadgesImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetExportAirRoleBadgesImpl();
        }
      }
    }

    private ReadOnlyEntityList<ExportAirRoleBadge> GetExportAirRoleBadgesImpl() {
      return this.GetManagedChildren<ExportAirRoleBadge>(EntityRelations.ExportAirRoleSetting_ExportAirRoleBadge);
    }

    /// <summary>
    /// Gets the DataColumn bound to the ExportAirRoleID property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ExportAirRoleIDColumn {
      get {
        return this.TypedTable.ExportAirRoleIDColumn;
      }
    }

    /// <summary>
    /// Gets the global unique identifier.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid ExportAirRoleID {
      get {
        Guid interceptable;
        if (this.GetInterceptor("ExportAirRoleID", delegate() { return this.GetExportAirRoleIDImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetExportAirRoleIDImpl();
        }
      }
    }
    private Guid GetExportAirRoleIDImpl() {
      return (Guid)(GetColumnValue(this.ExportAirRoleIDColumn, typeof(Guid), false));
    }

    /// <summary>
    /// Gets the DataColumn bound to the RoleID property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleIDColumn {
      get {
        return this.TypedTable.RoleIDColumn;
      }
    }

    /// <summary>
    /// Global unique identifier.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid RoleID {
      get {
        Guid interceptable;
        if (this.GetInterceptor("RoleID", delegate() { return this.GetRoleIDImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetRoleIDImpl();
        }
      }
      set {
        if (!this.SetInterceptor("RoleID", value, delegate(Guid value2) { this.SetRoleIDImpl(value2); })) {
          this.SetRoleIDImpl(value);
        }
      }
    }
    private Guid GetRoleIDImpl() {
      return (Guid)(GetColumnValue(this.RoleIDColumn, typeof(Guid), false));
    }
    private void SetRoleIDImpl(Guid value) {
      SetColumnValue(this.RoleIDColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn bound to the Name property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn {
      get {
        return this.TypedTable.NameColumn;
      }
    }

    /// <summary>
    /// Name.
    /// </summary>
    [MaxTextLength(30)]
    [DBDataType(typeof(string))]
    public virtual string Name {
      get {
        string interceptable;
        if (this.GetInterceptor("Name", delegate() { return this.GetNameImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetNameImpl();
        }
      }
      set {
        if (!this.SetInterceptor("Name", value, delegate(string value2) { this.SetNameImpl(value2); })) {
          this.SetNameImpl(value);
        }
      }
    }
    private string GetNameImpl() {
      return (string)(GetColumnValue(this.NameColumn, typeof(string), false));
    }
    private void SetNameImpl(string value) {
      SetColumnValue(this.NameColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn bound to the DefaultRepresentationID property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultRepresentationIDColumn {
      get {
        return this.TypedTable.DefaultRepresentationIDColumn;
      }
    }
    [DBDataType(typeof(Guid))]
    public virtual System.Nullable<Guid> DefaultRepresentationID {
      get {
        System.Nullable<Guid> interceptable;
        if (this.GetInterceptor("DefaultRepresentationID", delegate() { return this.GetDefaultRepresentationIDImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetDefaultRepresentationIDImpl();
        }
      }
      set {
        if (!this.SetInterceptor("DefaultRepresentationID", value, delegate(System.Nullable<Guid> value2) { this.SetDefaultRepresentationIDImpl(value2); })) {
          this.SetDefaultRepresentationIDImpl(value);
        }
      }
    }
    private System.Nullable<Guid> GetDefaultRepresentationIDImpl() {
      return (System.Nullable<Guid>)(GetColumnValue(this.DefaultRepresentationIDColumn, typeof(Guid), true));
    }
    private void SetDefaultRepresentationIDImpl(System.Nullable<Guid> value) {
      SetColumnValue(this.DefaultRepresentationIDColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn bound to the PrintOnOKProceed property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrintOnOKProceedColumn {
      get {
        return this.TypedTable.PrintOnOKProceedColumn;
      }
    }
    [DBDataType(typeof(bool))]
    public virtual bool PrintOnOKProceed {
      get {
        bool interceptable;
        if (this.GetInterceptor("PrintOnOKProceed", delegate() { return this.GetPrintOnOKProceedImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetPrintOnOKProceedImpl();
        }
      }
      set {
        if (!this.SetInterceptor("PrintOnOKProceed", value, delegate(bool value2) { this.SetPrintOnOKProceedImpl(value2); })) {
          this.SetPrintOnOKProceedImpl(value);
        }
      }
    }
    private bool GetPrintOnOKProceedImpl() {
      return (bool)(GetColumnValue(this.PrintOnOKProceedColumn, typeof(bool), false));
    }
    private void SetPrintOnOKProceedImpl(bool value) {
      SetColumnValue(this.PrintOnOKProceedColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn bound to the DefaultToExportersDan property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DefaultToExportersDanColumn {
      get {
        return this.TypedTable.DefaultToExportersDanColumn;
      }
    }

    /// <summary>
    /// Default To Exporters Dan.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool DefaultToExportersDan {
      get {
        bool interceptable;
        if (this.GetInterceptor("DefaultToExportersDan", delegate() { return this.GetDefaultToExportersDanImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetDefaultToExportersDanImpl();
        }
      }
      set {
        if (!this.SetInterceptor("DefaultToExportersDan", value, delegate(bool value2) { this.SetDefaultToExportersDanImpl(value2); })) {
          this.SetDefaultToExportersDanImpl(value);
        }
      }
    }
    private bool GetDefaultToExportersDanImpl() {
      return (bool)(GetColumnValue(this.DefaultToExportersDanColumn, typeof(bool), false));
    }
    private void SetDefaultToExportersDanImpl(bool value) {
      SetColumnValue(this.DefaultToExportersDanColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn bound to the RequireApplicationReference property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RequireApplicationReferenceColumn {
      get {
        return this.TypedTable.RequireApplicationReferenceColumn;
      }
    }

    /// <summary>
    /// Require Application Reference.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool RequireApplicationReference {
      get {
        bool interceptable;
        if (this.GetInterceptor("RequireApplicationReference", delegate() { return this.GetRequireApplicationReferenceImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetRequireApplicationReferenceImpl();
        }
      }
      set {
        if (!this.SetInterceptor("RequireApplicationReference", value, delegate(bool value2) { this.SetRequireApplicationReferenceImpl(value2); })) {
          this.SetRequireApplicationReferenceImpl(value);
        }
      }
    }
    private bool GetRequireApplicationReferenceImpl() {
      return (bool)(GetColumnValue(this.RequireApplicationReferenceColumn, typeof(bool), false));
    }
    private void SetRequireApplicationReferenceImpl(bool value) {
      SetColumnValue(this.RequireApplicationReferenceColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn bound to the CassNumber property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CassNumberColumn {
      get {
        return this.TypedTable.CassNumberColumn;
      }
    }

    /// <summary>
    /// CassNumber.
    /// </summary>
    [MaxTextLength(4)]
    [DBDataType(typeof(string))]
    public virtual string CassNumber {
      get {
        string interceptable;
        if (this.GetInterceptor("CassNumber", delegate() { return this.GetCassNumberImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetCassNumberImpl();
        }
      }
      set {
        if (!this.SetInterceptor("CassNumber", value, delegate(string value2) { this.SetCassNumberImpl(value2); })) {
          this.SetCassNumberImpl(value);
        }
      }
    }
    private string GetCassNumberImpl() {
      return (string)(GetColumnValue(this.CassNumberColumn, typeof(string), true));
    }
    private void SetCassNumberImpl(string value) {
      SetColumnValue(this.CassNumberColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn bound to the IataAgentNumber property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IataAgentNumberColumn {
      get {
        return this.TypedTable.IataAgentNumberColumn;
      }
    }

    /// <summary>
    /// Iata Agent Number.
    /// </summary>
    [MaxTextLength(7)]
    [DBDataType(typeof(string))]
    public virtual string IataAgentNumber {
      get {
        string interceptable;
        if (this.GetInterceptor("IataAgentNumber", delegate() { return this.GetIataAgentNumberImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetIataAgentNumberImpl();
        }
      }
      set {
        if (!this.SetInterceptor("IataAgentNumber", value, delegate(string value2) { this.SetIataAgentNumberImpl(value2); })) {
          this.SetIataAgentNumberImpl(value);
        }
      }
    }
    private string GetIataAgentNumberImpl() {
      return (string)(GetColumnValue(this.IataAgentNumberColumn, typeof(string), true));
    }
    private void SetIataAgentNumberImpl(string value) {
      SetColumnValue(this.IataAgentNumberColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn bound to the IataAccountNumber property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IataAccountNumberColumn {
      get {
        return this.TypedTable.IataAccountNumberColumn;
      }
    }

    /// <summary>
    /// IATA Account Number.
    /// </summary>
    [MaxTextLength(14)]
    [DBDataType(typeof(string))]
    public virtual string IataAccountNumber {
      get {
        string interceptable;
        if (this.GetInterceptor("IataAccountNumber", delegate() { return this.GetIataAccountNumberImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetIataAccountNumberImpl();
        }
      }
      set {
        if (!this.SetInterceptor("IataAccountNumber", value, delegate(string value2) { this.SetIataAccountNumberImpl(value2); })) {
          this.SetIataAccountNumberImpl(value);
        }
      }
    }
    private string GetIataAccountNumberImpl() {
      return (string)(GetColumnValue(this.IataAccountNumberColumn, typeof(string), true));
    }
    private void SetIataAccountNumberImpl(string value) {
      SetColumnValue(this.IataAccountNumberColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn bound to the AwbRateLinesAsAgreed property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AwbRateLinesAsAgreedColumn {
      get {
        return this.TypedTable.AwbRateLinesAsAgreedColumn;
      }
    }

    /// <summary>
    /// Awb Rate Lines As Agreed.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool AwbRateLinesAsAgreed {
      get {
        bool interceptable;
        if (this.GetInterceptor("AwbRateLinesAsAgreed", delegate() { return this.GetAwbRateLinesAsAgreedImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetAwbRateLinesAsAgreedImpl();
        }
      }
      set {
        if (!this.SetInterceptor("AwbRateLinesAsAgreed", value, delegate(bool value2) { this.SetAwbRateLinesAsAgreedImpl(value2); })) {
          this.SetAwbRateLinesAsAgreedImpl(value);
        }
      }
    }
    private bool GetAwbRateLinesAsAgreedImpl() {
      return (bool)(GetColumnValue(this.AwbRateLinesAsAgreedColumn, typeof(bool), false));
    }
    private void SetAwbRateLinesAsAgreedImpl(bool value) {
      SetColumnValue(this.AwbRateLinesAsAgreedColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn bound to the AuthorisedForSDP property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AuthorisedForSDPColumn {
      get {
        return this.TypedTable.AuthorisedForSDPColumn;
      }
    }

    /// <summary>
    /// Gets/sets whether User is Authorised For SDP.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool AuthorisedForSDP {
      get {
        bool interceptable;
        if (this.GetInterceptor("AuthorisedForSDP", delegate() { return this.GetAuthorisedForSDPImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetAuthorisedForSDPImpl();
        }
      }
      set {
        if (!this.SetInterceptor("AuthorisedForSDP", value, delegate(bool value2) { this.SetAuthorisedForSDPImpl(value2); })) {
          this.SetAuthorisedForSDPImpl(value);
        }
      }
    }
    private bool GetAuthorisedForSDPImpl() {
      return (bool)(GetColumnValue(this.AuthorisedForSDPColumn, typeof(bool), false));
    }
    private void SetAuthorisedForSDPImpl(bool value) {
      SetColumnValue(this.AuthorisedForSDPColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn bound to the UseCcsAms property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UseCcsAmsColumn {
      get {
        return this.TypedTable.UseCcsAmsColumn;
      }
    }

    /// <summary>
    /// Gets/sets whether CCS AMS is used.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool UseCcsAms {
      get {
        bool interceptable;
        if (this.GetInterceptor("UseCcsAms", delegate() { return this.GetUseCcsAmsImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetUseCcsAmsImpl();
        }
      }
      set {
        if (!this.SetInterceptor("UseCcsAms", value, delegate(bool value2) { this.SetUseCcsAmsImpl(value2); })) {
          this.SetUseCcsAmsImpl(value);
        }
      }
    }
    private bool GetUseCcsAmsImpl() {
      return (bool)(GetColumnValue(this.UseCcsAmsColumn, typeof(bool), false));
    }
    private void SetUseCcsAmsImpl(bool value) {
      SetColumnValue(this.UseCcsAmsColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn bound to the PrintCompanyLogoOnHawb property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrintCompanyLogoOnHawbColumn {
      get {
        return this.TypedTable.PrintCompanyLogoOnHawbColumn;
      }
    }

    /// <summary>
    /// Gets/sets whether the company logo is printed on the HAWB.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool PrintCompanyLogoOnHawb {
      get {
        bool interceptable;
        if (this.GetInterceptor("PrintCompanyLogoOnHawb", delegate() { return this.GetPrintCompanyLogoOnHawbImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetPrintCompanyLogoOnHawbImpl();
        }
      }
      set {
        if (!this.SetInterceptor("PrintCompanyLogoOnHawb", value, delegate(bool value2) { this.SetPrintCompanyLogoOnHawbImpl(value2); })) {
          this.SetPrintCompanyLogoOnHawbImpl(value);
        }
      }
    }
    private bool GetPrintCompanyLogoOnHawbImpl() {
      return (bool)(GetColumnValue(this.PrintCompanyLogoOnHawbColumn, typeof(bool), false));
    }
    private void SetPrintCompanyLogoOnHawbImpl(bool value) {
      SetColumnValue(this.PrintCompanyLogoOnHawbColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn bound to the PrintCompanyAddressOnManifest property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrintCompanyAddressOnManifestColumn {
      get {
        return this.TypedTable.PrintCompanyAddressOnManifestColumn;
      }
    }

    /// <summary>
    /// Gets/sets whether the company address is printed on the manifest.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool PrintCompanyAddressOnManifest {
      get {
        bool interceptable;
        if (this.GetInterceptor("PrintCompanyAddressOnManifest", delegate() { return this.GetPrintCompanyAddressOnManifestImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetPrintCompanyAddressOnManifestImpl();
        }
      }
      set {
        if (!this.SetInterceptor("PrintCompanyAddressOnManifest", value, delegate(bool value2) { this.SetPrintCompanyAddressOnManifestImpl(value2); })) {
          this.SetPrintCompanyAddressOnManifestImpl(value);
        }
      }
    }
    private bool GetPrintCompanyAddressOnManifestImpl() {
      return (bool)(GetColumnValue(this.PrintCompanyAddressOnManifestColumn, typeof(bool), false));
    }
    private void SetPrintCompanyAddressOnManifestImpl(bool value) {
      SetColumnValue(this.PrintCompanyAddressOnManifestColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn bound to the PrintCompanyLogoOnManifest property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PrintCompanyLogoOnManifestColumn {
      get {
        return this.TypedTable.PrintCompanyLogoOnManifestColumn;
      }
    }

    /// <summary>
    /// Gets/sets whether the company logo is printed on the manifest.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool PrintCompanyLogoOnManifest {
      get {
        bool interceptable;
        if (this.GetInterceptor("PrintCompanyLogoOnManifest", delegate() { return this.GetPrintCompanyLogoOnManifestImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetPrintCompanyLogoOnManifestImpl();
        }
      }
      set {
        if (!this.SetInterceptor("PrintCompanyLogoOnManifest", value, delegate(bool value2) { this.SetPrintCompanyLogoOnManifestImpl(value2); })) {
          this.SetPrintCompanyLogoOnManifestImpl(value);
        }
      }
    }
    private bool GetPrintCompanyLogoOnManifestImpl() {
      return (bool)(GetColumnValue(this.PrintCompanyLogoOnManifestColumn, typeof(bool), false));
    }
    private void SetPrintCompanyLogoOnManifestImpl(bool value) {
      SetColumnValue(this.PrintCompanyLogoOnManifestColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn bound to the BifaTradingConditionsID property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn BifaTradingConditionsIDColumn {
      get {
        return this.TypedTable.BifaTradingConditionsIDColumn;
      }
    }

    /// <summary>
    /// Gets/sets the identifier of the BIFA trading conditions.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual System.Nullable<Guid> BifaTradingConditionsID {
      get {
        System.Nullable<Guid> interceptable;
        if (this.GetInterceptor("BifaTradingConditionsID", delegate() { return this.GetBifaTradingConditionsIDImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetBifaTradingConditionsIDImpl();
        }
      }
      set {
        if (!this.SetInterceptor("BifaTradingConditionsID", value, delegate(System.Nullable<Guid> value2) { this.SetBifaTradingConditionsIDImpl(value2); })) {
          this.SetBifaTradingConditionsIDImpl(value);
        }
      }
    }
    private System.Nullable<Guid> GetBifaTradingConditionsIDImpl() {
      return (System.Nullable<Guid>)(GetColumnValue(this.BifaTradingConditionsIDColumn, typeof(Guid), true));
    }
    private void SetBifaTradingConditionsIDImpl(System.Nullable<Guid> value) {
      SetColumnValue(this.BifaTradingConditionsIDColumn, value);
    }

    /// <summary>
    /// Gets the DataColumn bound to the RowVersion property for this ExportAirRoleSetting entity.
    /// </summary>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn {
      get {
        return this.TypedTable.RowVersionColumn;
      }
    }

    /// <summary>
    /// A system-maintained column for optimistic concurrency protection.
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get {
        int interceptable;
        if (this.GetInterceptor("RowVersion", delegate() { return this.GetRowVersionImpl(); }, out interceptable)) {
          return interceptable;
        }
        else {
          return this.GetRowVersionImpl();
        }
      }
      set {
        if (!this.SetInterceptor("RowVersion", value, delegate(int value2) { this.SetRowVersionImpl(value2); })) {
          this.SetRowVersionImpl(value);
        }
      }
    }
    private int GetRowVersionImpl() {
      return (int)(GetColumnValue(this.RowVersionColumn, typeof(int), false));
    }
    private void SetRowVersionImpl(int value) {
      SetColumnValue(this.RowVersionColumn, value);
    }

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.ExportAirRoleID column.
    /// </summary>
    public static readonly EntityColumn ExportAirRoleIDEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "ExportAirRoleID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.RoleID column.
    /// </summary>
    public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "RoleID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.Name column.
    /// </summary>
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.DefaultRepresentationID column.
    /// </summary>
    public static readonly EntityColumn DefaultRepresentationIDEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "DefaultRepresentationID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.PrintOnOKProceed column.
    /// </summary>
    public static readonly EntityColumn PrintOnOKProceedEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "PrintOnOKProceed", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.DefaultToExportersDan column.
    /// </summary>
    public static readonly EntityColumn DefaultToExportersDanEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "DefaultToExportersDan", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.RequireApplicationReference column.
    /// </summary>
    public static readonly EntityColumn RequireApplicationReferenceEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "RequireApplicationReference", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.CassNumber column.
    /// </summary>
    public static readonly EntityColumn CassNumberEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "CassNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.IataAgentNumber column.
    /// </summary>
    public static readonly EntityColumn IataAgentNumberEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "IataAgentNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.IataAccountNumber column.
    /// </summary>
    public static readonly EntityColumn IataAccountNumberEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "IataAccountNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.AwbRateLinesAsAgreed column.
    /// </summary>
    public static readonly EntityColumn AwbRateLinesAsAgreedEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "AwbRateLinesAsAgreed", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.AuthorisedForSDP column.
    /// </summary>
    public static readonly EntityColumn AuthorisedForSDPEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "AuthorisedForSDP", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.UseCcsAms column.
    /// </summary>
    public static readonly EntityColumn UseCcsAmsEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "UseCcsAms", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.PrintCompanyLogoOnHawb column.
    /// </summary>
    public static readonly EntityColumn PrintCompanyLogoOnHawbEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "PrintCompanyLogoOnHawb", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.PrintCompanyAddressOnManifest column.
    /// </summary>
    public static readonly EntityColumn PrintCompanyAddressOnManifestEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "PrintCompanyAddressOnManifest", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.PrintCompanyLogoOnManifest column.
    /// </summary>
    public static readonly EntityColumn PrintCompanyLogoOnManifestEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "PrintCompanyLogoOnManifest", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.BifaTradingConditionsID column.
    /// </summary>
    public static readonly EntityColumn BifaTradingConditionsIDEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "BifaTradingConditionsID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// An EntityColumn instance representing the ExportAirRoleSetting.RowVersion column.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(ExportAirRoleSetting), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
  } // ExportAirRoleSettingDataRow
} // CYRETIX.Sequoia.SecurityObjectModel
