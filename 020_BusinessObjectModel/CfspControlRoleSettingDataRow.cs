using System;
using System.ComponentModel;
using System.Data;
using System.Linq.Expressions;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region CYRETIXBusinessObject

  [Serializable]
  public abstract class CfspControlRoleSettingDataRow : CYRETIXBusinessObject, IRdbEntity {

    protected CfspControlRoleSettingDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Strongly typed access to the Table associated with this type.
    /// <para>A strongly typed API allows for compile time name checking, which eliminates risk of
    /// runtime errors. In addition, a strongly typed API is more productive since
    /// intellisense displays a list of valid properties.</para>
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new CfspControlRoleSettingDataTable TypedTable {
      get { return (CfspControlRoleSettingDataTable)Table; }
    }

    /// <summary>
    /// WinForms databinding can use this method instead of a compile-time reference to FensaFen.Persistence.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() {
      return typeof(CfspControlRoleSettingDataTable);
    }

    /// <summary>
    /// Provides a SQL clause that is appended to the SQL 'WHERE' clause when a query is performed.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { get { return ""; } }

    /// <summary>
    /// Indicates whether the query should be performed using the SQL 'SELECT DISTINCT' syntax.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { get { return false; } }

    /// <summary>
    /// Gets or sets the related CfspControlRole.
    /// </summary>
    [RelationProperty("CfspControlRole_CfspControlRoleSetting", QueryDirection.ParentQuery)]
    public virtual CYRETIX.Sequoia.BusinessObjectModel.CfspControlRole CfspControlRole {
      get { 
        CfspControlRole getValue;
        if (GetInterceptor("CfspControlRole", delegate { return GetCfspControlRoleImpl(); }, out getValue)) {
          return getValue;
        }
        else {
          return GetCfspControlRoleImpl();
        }
      }
      set {
        if (!SetInterceptor("CfspControlRole", value, delegate(CfspControlRole setValue) { SetCfspControlRoleImpl(setValue); })) {
          SetCfspControlRoleImpl(value);
        }
      }
    }
    private CYRETIX.Sequoia.BusinessObjectModel.CfspControlRole GetCfspControlRoleImpl() {
      return (CYRETIX.Sequoia.BusinessObjectModel.CfspControlRole) GetParent(EntityRelations.CfspControlRole_CfspControlRoleSetting, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetCfspControlRoleImpl(CYRETIX.Sequoia.BusinessObjectModel.CfspControlRole value) {
      if (value == null) {
        SetNull(RoleIDColumn);
      }
      else {
        SetColumnValue(RoleIDColumn, value, value.CfspControlRoleIDColumn);
      } 
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("CfspControlRole"));
    }

    /// <summary>
    /// Gets or sets the related NctsRole.
    /// </summary>
    [RelationProperty("NctsRole_CfspControlRoleSetting", QueryDirection.ParentQuery)]
    public virtual CYRETIX.Sequoia.BusinessObjectModel.NctsRole NctsRole {
      get { 
        NctsRole getValue;
        if (GetInterceptor("NctsRole", delegate { return GetNctsRoleImpl(); }, out getValue)) {
          return getValue;
        }
        else {
          return GetNctsRoleImpl();
        }
      }
      set {
        if (!SetInterceptor("NctsRole", value, delegate(NctsRole setValue) { SetNctsRoleImpl(setValue); })) {
          SetNctsRoleImpl(value);
        }
      }
    }
    private CYRETIX.Sequoia.BusinessObjectModel.NctsRole GetNctsRoleImpl() {
      return (CYRETIX.Sequoia.BusinessObjectModel.NctsRole) GetParent(EntityRelations.NctsRole_CfspControlRoleSetting, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetNctsRoleImpl(CYRETIX.Sequoia.BusinessObjectModel.NctsRole value) {
      if (value == null) {
        SetNull(RoleIDColumn);
      }
      else {
        SetColumnValue(RoleIDColumn, value, value.RoleIDColumn);
      } 
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsRole"));
    }

    /// <summary>
    /// Strongly typed access to the DataColumn for the CfspControlRoleID property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn CfspControlRoleIDColumn {
      get { return TypedTable.CfspControlRoleIDColumn; }
    }

    /// <summary>
    /// The value of CfspControlRoleID property.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid CfspControlRoleID {
      get { 
        System.Guid getValue;
        if (GetInterceptor("CfspControlRoleID", delegate { return GetCfspControlRoleIDImpl(); }, out getValue)) {
          return getValue;
        }
        else {
          return GetCfspControlRoleIDImpl();
        }
      }
    }
    private System.Guid GetCfspControlRoleIDImpl() {
      return (System.Guid)GetColumnValue(CfspControlRoleIDColumn, typeof(System.Guid), false);
    }

    /// <summary>
    /// Strongly typed access to the DataColumn for the RoleID property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn RoleIDColumn {
      get { return TypedTable.RoleIDColumn; }
    }

    /// <summary>
    /// The value of RoleID property.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid RoleID {
      get { 
        System.Guid getValue;
        if (GetInterceptor("RoleID", delegate { return GetRoleIDImpl(); }, out getValue)) {
          return getValue;
        }
        else {
          return GetRoleIDImpl();
        }
      }
      set {
        if (!SetInterceptor("RoleID", value, delegate(System.Guid setValue) { SetRoleIDImpl(setValue); })) {
          SetRoleIDImpl(value);
        }
      }
    }
    private System.Guid GetRoleIDImpl() {
      return (System.Guid)GetColumnValue(RoleIDColumn, typeof(System.Guid), false);
    }
    private void SetRoleIDImpl(System.Guid value) {
      SetColumnValue(RoleIDColumn, value);
    }

    /// <summary>
    /// Strongly typed access to the DataColumn for the BadgeID property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn BadgeIDColumn {
      get { return TypedTable.BadgeIDColumn; }
    }

    /// <summary>
    /// The value of BadgeID property.
    /// </summary>
    [DBDataType(typeof(System.Guid))]
    public virtual System.Guid BadgeID {
      get { 
        System.Guid getValue;
        if (GetInterceptor("BadgeID", delegate { return GetBadgeIDImpl(); }, out getValue)) {
          return getValue;
        }
        else {
          return GetBadgeIDImpl();
        }
      }
      set {
        if (!SetInterceptor("BadgeID", value, delegate(System.Guid setValue) { SetBadgeIDImpl(setValue); })) {
          SetBadgeIDImpl(value);
        }
      }
    }
    private System.Guid GetBadgeIDImpl() {
      return (System.Guid)GetColumnValue(BadgeIDColumn, typeof(System.Guid), false);
    }
    private void SetBadgeIDImpl(System.Guid value) {
      SetColumnValue(BadgeIDColumn, value);
    }

    /// <summary>
    /// Strongly typed access to the DataColumn for the Name property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn NameColumn {
      get { return TypedTable.NameColumn; }
    }

    /// <summary>
    /// The value of Name property.
    /// </summary>
    [MaxTextLength(30), DBDataType(typeof(string))]
    public virtual System.String Name {
      get { 
        System.String getValue;
        if (GetInterceptor("Name", delegate { return GetNameImpl(); }, out getValue)) {
          return getValue;
        }
        else {
          return GetNameImpl();
        }
      }
      set {
        if (!SetInterceptor("Name", value, delegate(System.String setValue) { SetNameImpl(setValue); })) {
          SetNameImpl(value);
        }
      }
    }
    private System.String GetNameImpl() {
      return (System.String)GetColumnValue(NameColumn, typeof(System.String), false);
    }
    private void SetNameImpl(System.String value) {
      SetColumnValue(NameColumn, value);
    }

    /// <summary>
    /// Strongly typed access to the DataColumn for the AuthorisedForImportCFSP property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn AuthorisedForImportCFSPColumn {
      get { return TypedTable.AuthorisedForImportCFSPColumn; }
    }

    /// <summary>
    /// The value of AuthorisedForImportCFSP property.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual System.Boolean AuthorisedForImportCFSP {
      get { 
        System.Boolean getValue;
        if (GetInterceptor("AuthorisedForImportCFSP", delegate { return GetAuthorisedForImportCFSPImpl(); }, out getValue)) {
          return getValue;
        }
        else {
          return GetAuthorisedForImportCFSPImpl();
        }
      }
      set {
        if (!SetInterceptor("AuthorisedForImportCFSP", value, delegate(System.Boolean setValue) { SetAuthorisedForImportCFSPImpl(setValue); })) {
          SetAuthorisedForImportCFSPImpl(value);
        }
      }
    }
    private System.Boolean GetAuthorisedForImportCFSPImpl() {
      return (System.Boolean)GetColumnValue(AuthorisedForImportCFSPColumn, typeof(System.Boolean), false);
    }
    private void SetAuthorisedForImportCFSPImpl(System.Boolean value) {
      SetColumnValue(AuthorisedForImportCFSPColumn, value);
    }

    /// <summary>
    /// Strongly typed access to the DataColumn for the AutoPrintCfspRevenueReport property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn AutoPrintCfspRevenueReportColumn {
      get { return TypedTable.AutoPrintCfspRevenueReportColumn; }
    }

    /// <summary>
    /// The value of AutoPrintCfspRevenueReport property.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual System.Boolean AutoPrintCfspRevenueReport {
      get { 
        System.Boolean getValue;
        if (GetInterceptor("AutoPrintCfspRevenueReport", delegate { return GetAutoPrintCfspRevenueReportImpl(); }, out getValue)) {
          return getValue;
        }
        else {
          return GetAutoPrintCfspRevenueReportImpl();
        }
      }
      set {
        if (!SetInterceptor("AutoPrintCfspRevenueReport", value, delegate(System.Boolean setValue) { SetAutoPrintCfspRevenueReportImpl(setValue); })) {
          SetAutoPrintCfspRevenueReportImpl(value);
        }
      }
    }
    private System.Boolean GetAutoPrintCfspRevenueReportImpl() {
      return (System.Boolean)GetColumnValue(AutoPrintCfspRevenueReportColumn, typeof(System.Boolean), false);
    }
    private void SetAutoPrintCfspRevenueReportImpl(System.Boolean value) {
      SetColumnValue(AutoPrintCfspRevenueReportColumn, value);
    }

    /// <summary>
    /// Strongly typed access to the DataColumn for the RowVersion property.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn RowVersionColumn {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// The value of RowVersion property.
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual System.Int32 RowVersion {
      get { 
        System.Int32 getValue;
        if (GetInterceptor("RowVersion", delegate { return GetRowVersionImpl(); }, out getValue)) {
          return getValue;
        }
        else {
          return GetRowVersionImpl();
        }
      }
      set {
        if (!SetInterceptor("RowVersion", value, delegate(System.Int32 setValue) { SetRowVersionImpl(setValue); })) {
          SetRowVersionImpl(value);
        }
      }
    }
    private System.Int32 GetRowVersionImpl() {
      return (System.Int32)GetColumnValue(RowVersionColumn, typeof(System.Int32), false);
    }
    private void SetRowVersionImpl(System.Int32 value) {
      SetColumnValue(RowVersionColumn, value);
    }

    #region EntityColumn Definitions

    /// <summary>
    /// Defines an EntityColumn for the CfspControlRoleID property.
    /// </summary>
    public static readonly EntityColumn CfspControlRoleIDEntityColumn = new EntityColumn(typeof(CfspControlRoleSetting), "CfspControlRoleID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Defines an EntityColumn for the RoleID property.
    /// </summary>
    public static readonly EntityColumn RoleIDEntityColumn = new EntityColumn(typeof(CfspControlRoleSetting), "RoleID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Defines an EntityColumn for the BadgeID property.
    /// </summary>
    public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(CfspControlRoleSetting), "BadgeID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Defines an EntityColumn for the Name property.
    /// </summary>
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(CfspControlRoleSetting), "Name", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Defines an EntityColumn for the AuthorisedForImportCFSP property.
    /// </summary>
    public static readonly EntityColumn AuthorisedForImportCFSPEntityColumn = new EntityColumn(typeof(CfspControlRoleSetting), "AuthorisedForImportCFSP", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Defines an EntityColumn for the AutoPrintCfspRevenueReport property.
    /// </summary>
    public static readonly EntityColumn AutoPrintCfspRevenueReportEntityColumn = new EntityColumn(typeof(CfspControlRoleSetting), "AutoPrintCfspRevenueReport", typeof(System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Defines an EntityColumn for the RowVersion property.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(CfspControlRoleSetting), "RowVersion", typeof(System.Int32), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }

  #endregion CYRETIXBusinessObject
}
