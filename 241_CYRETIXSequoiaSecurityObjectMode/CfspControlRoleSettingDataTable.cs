using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  /// <summary>
  /// Implementation of the <see cref="CyretixBusinessObject"/> class representing a row of the CfspControlRoleSetting table.
  /// </summary>
  /// <remarks>
  /// The CfspControlRoleSettingDataRow class is not intended to be used directly in application code.
  /// However, applications will work with the concrete class derived from
  /// CfspControlRoleSettingDataRow: <see cref="CfspControlRoleSetting"/>.
  /// <para>
  /// CfspControlRoleSettingDataRow inherits from <see cref="CyretixBusinessObject"/> which itself inherits from
  /// the FensaFen <see cref="Entity"/> class.
  /// </para>
  /// </remarks>
  [Serializable]
  public abstract class CfspControlRoleSettingDataRow : CyretixBusinessObject, IRdbEntity {
    /// <summary>
    /// Standard constructor.
    /// </summary>
    protected CfspControlRoleSettingDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }
    /// <summary>
    /// Ths is the strongly typed override of the DataRow Table property. While returning the same object the
    /// type is <see cref="CfspControlRoleSettingDataTable"/> which provides direct access to the table columns.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    public new CfspControlRoleSettingDataTable TypedTable {
      get { return (CfspControlRoleSettingDataTable)Table; }
    }
    /// <summary>
    /// This method is used internally by FensaFen and is not intended for public use.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(CfspControlRoleSettingDataTable);
    }

    #region Class Property Declarations
    /// <summary>
    /// Gets the SQL where clause applied to queries for this entity.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return (""); }
    }

    /// <summary>
    /// Gets whether queries for this entity are forced to be distinct.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return (false); }
    }
    #endregion

    #region Parent Property Declarations
    /// <summary>
    /// Gets or sets the CfspControlRole parent of this CfspControlRoleSetting.
    /// </summary>
    [RelationProperty("CfspControlRole_CfspControlRoleSetting", QueryDirection.ParentQuery)]
    public virtual CfspControlRole CfspControlRole {
      get {
        CfspControlRole value;
        if (GetInterceptor<CfspControlRole>("CfspControlRole", () => GetCfspControlRoleImpl(), out value))
          return value;
        return GetCfspControlRoleImpl();
      }
      set {
        if (!SetInterceptor<CfspControlRole>("CfspControlRole", value, (t) => SetCfspControlRoleImpl(t)))
          SetCfspControlRoleImpl(value);
      }
    }
    private CfspControlRole GetCfspControlRoleImpl() {
      return GetParent<CfspControlRole>(EntityRelations.CfspControlRole_CfspControlRoleSetting, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetCfspControlRoleImpl(CfspControlRole value) {
      if (value == null) {
        SetNull((DataColumn)RoleIDColumn);
      }
      else {
        SetColumnValue((DataColumn)RoleIDColumn, (Entity)value, value.RoleIDColumn);
      }
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CfspControlRole"));
    }
    #endregion
    #region Properties

    #region CfspControlRoleID

    /// <summary>
    /// The <see cref="EntityColumn"/> for the property <see cref="CfspControlRoleID"/>. This
    /// static property is provided to facilitate the creation of dynamic queries and predicates.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static readonly EntityColumn CfspControlRoleIDEntityColumn = new EntityColumn(typeof(CfspControlRoleSetting), "CfspControlRoleID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets the DataColumn associated with the <see cref="CfspControlRoleID"/> property.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn CfspControlRoleIDColumn {
      get { return TypedTable.CfspControlRoleIDColumn; }
    }

    /// <summary>
    /// Gets the CfspControlRoleID for this CfspControlRoleSetting entity. The unique ID.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid CfspControlRoleID {
      get {
        Guid value;
        if (GetInterceptor<Guid>("CfspControlRoleID", () => GetCfspControlRoleIDImpl(), out value))
          return value;
        return GetCfspControlRoleIDImpl();
      }
    }
    private Guid GetCfspControlRoleIDImpl() {
      return (Guid)GetColumnValue(CfspControlRoleIDColumn, typeof(Guid), false);
    }

    #endregion

    #region RoleID

    /// <summary>
    /// The <see cref="EntityColumn"/> for the property <see cref="RoleID"/>. This
    /// static property is provided to facilitate the creation of dynamic queries and predicates.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(CfspControlRoleSetting), "RoleID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets the DataColumn associated with the <see cref="RoleID"/> property.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn RoleIDColumn {
      get { return TypedTable.RoleIDColumn; }
    }

    /// <summary>
    /// Gets or sets the RoleID for this CfspControlRoleSetting entity. The Foriegn Key to a Role.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid RoleID {
      get {
        Guid value;
        if (GetInterceptor<Guid>("RoleID", () => GetRoleIDImpl(), out value))
          return value;
        return GetRoleIDImpl();
      }
      set {
        if (!SetInterceptor<Guid>("RoleID", value, (t) => SetRoleIDImpl(t)))
          SetRoleIDImpl(value);
      }
    }
    private Guid GetRoleIDImpl() {
      return (Guid)GetColumnValue(RoleIDColumn, typeof(Guid), false);
    }
    private void SetRoleIDImpl(Guid value) {
      SetColumnValue(RoleIDColumn, value);
    }

    #endregion

    #region BadgeID

    /// <summary>
    /// The <see cref="EntityColumn"/> for the property <see cref="BadgeID"/>. This
    /// static property is provided to facilitate the creation of dynamic queries and predicates.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(CfspControlRoleSetting), "BadgeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets the DataColumn associated with the <see cref="BadgeID"/> property.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn BadgeIDColumn {
      get { return TypedTable.BadgeIDColumn; }
    }

    /// <summary>
    /// Gets or sets the BadgeID for this CfspControlRoleSetting entity. The FK to mapped CfspSecuritySetting.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid BadgeID {
      get {
        Guid value;
        if (GetInterceptor<Guid>("BadgeID", () => GetBadgeIDImpl(), out value))
          return value;
        return GetBadgeIDImpl();
      }
      set {
        if (!SetInterceptor<Guid>("BadgeID", value, (t) => SetBadgeIDImpl(t)))
          SetBadgeIDImpl(value);
      }
    }
    private Guid GetBadgeIDImpl() {
      return (Guid)GetColumnValue(BadgeIDColumn, typeof(Guid), false);
    }
    private void SetBadgeIDImpl(Guid value) {
      SetColumnValue(BadgeIDColumn, value);
    }

    #endregion

    #region Name

    /// <summary>
    /// The <see cref="EntityColumn"/> for the property <see cref="Name"/>. This
    /// static property is provided to facilitate the creation of dynamic queries and predicates.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(CfspControlRoleSetting), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets the DataColumn associated with the <see cref="Name"/> property.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn {
      get { return TypedTable.NameColumn; }
    }

    /// <summary>
    /// Gets or sets the Name for this CfspControlRoleSetting entity. The Name or description of the Role.
    /// </summary>
    [MaxTextLength(30)]
    [DBDataType(typeof(string))]
    public virtual string Name {
      get {
        string value;
        if (GetInterceptor<string>("Name", () => GetNameImpl(), out value))
          return value;
        return GetNameImpl();
      }
      set {
        if (!SetInterceptor<string>("Name", value, (t) => SetNameImpl(t)))
          SetNameImpl(value);
      }
    }
    private string GetNameImpl() {
      return (string)GetColumnValue(NameColumn, typeof(string), false);
    }
    private void SetNameImpl(string value) {
      SetColumnValue(NameColumn, value);
    }

    #endregion

    #region AuthorisedForImportCFSP

    /// <summary>
    /// The <see cref="EntityColumn"/> for the property <see cref="AuthorisedForImportCFSP"/>. This
    /// static property is provided to facilitate the creation of dynamic queries and predicates.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static readonly EntityColumn AuthorisedForImportCFSPEntityColumn = new EntityColumn(typeof(CfspControlRoleSetting), "AuthorisedForImportCFSP", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets the DataColumn associated with the <see cref="AuthorisedForImportCFSP"/> property.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn AuthorisedForImportCFSPColumn {
      get { return TypedTable.AuthorisedForImportCFSPColumn; }
    }

    /// <summary>
    /// Gets or sets the AuthorisedForImportCFSP for this CfspControlRoleSetting entity. Users assigned to this role are authorised for importing CFSP.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool AuthorisedForImportCFSP {
      get {
        bool value;
        if (GetInterceptor<bool>("AuthorisedForImportCFSP", () => GetAuthorisedForImportCFSPImpl(), out value))
          return value;
        return GetAuthorisedForImportCFSPImpl();
      }
      set {
        if (!SetInterceptor<bool>("AuthorisedForImportCFSP", value, (t) => SetAuthorisedForImportCFSPImpl(t)))
          SetAuthorisedForImportCFSPImpl(value);
      }
    }
    private bool GetAuthorisedForImportCFSPImpl() {
      return (bool)GetColumnValue(AuthorisedForImportCFSPColumn, typeof(bool), false);
    }
    private void SetAuthorisedForImportCFSPImpl(bool value) {
      SetColumnValue(AuthorisedForImportCFSPColumn, value);
    }

    #endregion

    #region AutoPrintCfspRevenueReport

    /// <summary>
    /// The <see cref="EntityColumn"/> for the property <see cref="AutoPrintCfspRevenueReport"/>. This
    /// static property is provided to facilitate the creation of dynamic queries and predicates.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static readonly EntityColumn AutoPrintCfspRevenueReportEntityColumn = new EntityColumn(typeof(CfspControlRoleSetting), "AutoPrintCfspRevenueReport", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets the DataColumn associated with the <see cref="AutoPrintCfspRevenueReport"/> property.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn AutoPrintCfspRevenueReportColumn {
      get { return TypedTable.AutoPrintCfspRevenueReportColumn; }
    }

    /// <summary>
    /// Gets or sets the AutoPrintCfspRevenueReport for this CfspControlRoleSetting entity. Users assigned to this role should automatically print CFSP revenue report in CFSP Import Processing.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool AutoPrintCfspRevenueReport {
      get {
        bool value;
        if (GetInterceptor<bool>("AutoPrintCfspRevenueReport", () => GetAutoPrintCfspRevenueReportImpl(), out value))
          return value;
        return GetAutoPrintCfspRevenueReportImpl();
      }
      set {
        if (!SetInterceptor<bool>("AutoPrintCfspRevenueReport", value, (t) => SetAutoPrintCfspRevenueReportImpl(t)))
          SetAutoPrintCfspRevenueReportImpl(value);
      }
    }
    private bool GetAutoPrintCfspRevenueReportImpl() {
      return (bool)GetColumnValue(AutoPrintCfspRevenueReportColumn, typeof(bool), false);
    }
    private void SetAutoPrintCfspRevenueReportImpl(bool value) {
      SetColumnValue(AutoPrintCfspRevenueReportColumn, value);
    }

    #endregion

    #region RowVersion

    /// <summary>
    /// The <see cref="EntityColumn"/> for the property <see cref="RowVersion"/>. This
    /// static property is provided to facilitate the creation of dynamic queries and predicates.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CfspControlRoleSetting), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Gets the DataColumn associated with the <see cref="RowVersion"/> property.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// Gets or sets the RowVersion for this CfspControlRoleSetting entity. RowVerison for concurrency.
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get {
        int value;
        if (GetInterceptor<int>("RowVersion", () => GetRowVersionImpl(), out value))
          return value;
        return GetRowVersionImpl();
      }
      set {
        if (!SetInterceptor<int>("RowVersion", value, (t) => SetRowVersionImpl(t)))
          SetRowVersionImpl(value);
      }
    }
    private int GetRowVersionImpl() {
      return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
    }
    private void SetRowVersionImpl(int value) {
      SetColumnValue(RowVersionColumn, value);
    }

    #endregion
    #endregion
  }
}
