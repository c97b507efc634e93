using System;
using System.Data;
using System.Data.SqlTypes;
using System.Runtime.Serialization;
using System.Linq.Expressions;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>Represents a strongly typed in-memory cache of NctsControlRoleSetting entities.</summary>
  [Serializable,BindingBrowsable(false)]
  public class NctsControlRoleSettingDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    private DataColumn mNctsControlRoleIDColumn;
    private DataColumn mRoleIDColumn;
    private DataColumn mDefaultGatewayIDColumn;
    private DataColumn mRowVersionColumn;

    
    /// <summary>Default constructor.</summary>
    public NctsControlRoleSettingDataTable() {
    }

    /// <summary>NctsControlRoleSettingDataTable Serialization Constructor</summary>
    protected NctsControlRoleSettingDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext){
    }

    /// <summary>Creates a new NctsControlRoleSettingDataRow builder.</summary>
    /// <param name="pRowBuilder">The DataRow builder.</param>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new NctsControlRoleSetting(pRowBuilder);
    }

    /// <summary>Gets the type of the table.</summary>
    /// <returns>The type of the table.</returns>
    protected override Type GetRowType() { return typeof(NctsControlRoleSetting); }
    /// <summary>
    /// The name of the DataSourceKey to use when retrieving or saving data.
    /// </summary>
    public override String DataSourceKeyName { get { return "default"; } }

    /// <summary>
    /// Gets NctsControlRoleID column.
    /// </summary>
    public DataColumn NctsControlRoleIDColumn { get { if (mNctsControlRoleIDColumn != null) return mNctsControlRoleIDColumn; mNctsControlRoleIDColumn = GetColumn("NctsControlRoleID", true);  return mNctsControlRoleIDColumn; } }
    /// <summary>
    /// Gets RoleID column.
    /// </summary>
    public DataColumn RoleIDColumn { get { if (mRoleIDColumn != null) return mRoleIDColumn; mRoleIDColumn = GetColumn("RoleID", true);  return mRoleIDColumn; } }
    /// <summary>
    /// Gets DefaultGatewayID column.
    /// </summary>
    public DataColumn DefaultGatewayIDColumn { get { if (mDefaultGatewayIDColumn != null) return mDefaultGatewayIDColumn; mDefaultGatewayIDColumn = GetColumn("DefaultGatewayID", true);  return mDefaultGatewayIDColumn; } }
    /// <summary>
    /// Gets RowVersion column.
    /// </summary>
    public DataColumn RowVersionColumn { get { if (mRowVersionColumn != null) return mRowVersionColumn; mRowVersionColumn = GetColumn("RowVersion", true);  return mRowVersionColumn; } }

    /// <summary>
    /// Creates the RdbTableMappingInfo instance that describes how the underlying NctsControlRoleSetting DataTable is mapped to the Database
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo tblMapping = new RdbTableMappingInfo(this);
      tblMapping.SourceOwnerName = "System";
      tblMapping.SourceTableName = "NctsControlRoleSetting";
      tblMapping.ConcurrencyColumnName = "RowVersion";
      tblMapping.SourceColumnNames = "*";
      var c = tblMapping.TableMapping.ColumnMappings;
      c.Clear();
      c.Add("NctsControlRoleID", "NctsControlRoleID");
      c.Add("RoleID", "RoleID");
      c.Add("DefaultGatewayID", "DefaultGatewayID");
      c.Add("RowVersion", "RowVersion");
      return tblMapping;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Initializes Column property values.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      NctsControlRoleIDColumn.Caption = "NctsControlRoleID";
      RoleIDColumn.Caption = "RoleID";
      DefaultGatewayIDColumn.Caption = "DefaultGatewayID";
      RowVersionColumn.Caption = "RowVersion";
    }
  }
}
