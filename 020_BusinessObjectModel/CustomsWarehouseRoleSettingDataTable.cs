/*
 * Defines a strongly typed table whose rows are CustomsWarehouseRoleSetting objects, with four
 * columns and a mapping to the System-owned CustomsWarehouseRoleSetting source table. Column
 * objects are looked up by name on first use and cached in fields. The mapping names RowVersion as
 * the concurrency column, and InitColumnProperties sets captions through the same cached
 * accessors.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Diagnostics.CodeAnalysis;
  using System.Data;
  using System.Data.Common;
  using System.Data.SqlClient;
  using System.Data.SqlTypes;
  using System.Runtime.Serialization;
  using System.Xml.Serialization;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// Represents a strongly typed in-memory cache of data.
  /// </summary>
  [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity", Justification = "Generated code.")]
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "Generated code.")]
  [BindingBrowsable(false)]
  [SerializableAttribute()]
  public class CustomsWarehouseRoleSettingDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    /// <summary>
    /// Each field stays null until its accessor first runs, then holds the column returned by
    /// GetColumn.
    /// </summary>
    private DataColumn mCustomsWarehouseRoleIDColumn;
    private DataColumn mRoleIDColumn;
    private DataColumn mBadgeIDColumn;
    private DataColumn mRowVersionColumn;

    public CustomsWarehouseRoleSettingDataTable() { 
    }
    
    /// <summary>
    /// Deserialization constructor; all restored state is handled by the base class.
    /// </summary>
    protected CustomsWarehouseRoleSettingDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { 
    }

    /// <summary>
    /// The base table calls this whenever it creates a row, so every row in this table is a
    /// CustomsWarehouseRoleSetting built from the supplied builder.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new CustomsWarehouseRoleSetting(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(CustomsWarehouseRoleSetting);
    }

    public override string DataSourceKeyName { 
      get{ return @"default";}
    }

    #region Column Accessors
    public DataColumn CustomsWarehouseRoleIDColumn {
      get {
        if (mCustomsWarehouseRoleIDColumn != null) {
          return mCustomsWarehouseRoleIDColumn;
        }
        // Only the first call looks the column up by name; later calls return the cached field. A
        // null result is not cached, so the lookup would repeat.
        mCustomsWarehouseRoleIDColumn = GetColumn("CustomsWarehouseRoleID", true);
        return mCustomsWarehouseRoleIDColumn;
      }
    }

    public DataColumn RoleIDColumn {
      get {
        if (mRoleIDColumn != null) {
          return mRoleIDColumn;
        }
        mRoleIDColumn = GetColumn("RoleID", true);
        return mRoleIDColumn;
      }
    }

    public DataColumn BadgeIDColumn {
      get {
        if (mBadgeIDColumn != null) {
          return mBadgeIDColumn;
        }
        mBadgeIDColumn = GetColumn("BadgeID", true);
        return mBadgeIDColumn;
      }
    }

    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) {
          return mRowVersionColumn;
        }
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    #endregion // Column Accessors

    #region Mapping

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this);
      tableMappingInfo.SourceOwnerName = @"System";
      tableMappingInfo.SourceTableName = @"CustomsWarehouseRoleSetting";
      // RowVersion is the column used for concurrency checks when changes are written back.
      tableMappingInfo.ConcurrencyColumnName = @"RowVersion";
      tableMappingInfo.SourceColumnNames = @"*";
      DataColumnMappingCollection colMappings = tableMappingInfo.TableMapping.ColumnMappings;
      // Clearing first leaves exactly these four mappings, each mapping a column to a source
      // column of the same name.
      colMappings.Clear();
      colMappings.Add(@"CustomsWarehouseRoleID", @"CustomsWarehouseRoleID");
      colMappings.Add(@"RoleID", @"RoleID");
      colMappings.Add(@"BadgeID", @"BadgeID");
      colMappings.Add(@"RowVersion", @"RowVersion");
      return tableMappingInfo;
    }

    /// <summary>
    /// Adds nothing to the base behaviour.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    #endregion // Mapping

    public override void InitColumnProperties() {
      base.InitColumnProperties();
      // Reading each accessor here also fills its cached column field.
      CustomsWarehouseRoleIDColumn.Caption = @"CustomsWarehouseRoleID";
      RoleIDColumn.Caption = @"RoleID";
      BadgeIDColumn.Caption = @"BadgeID";
      RowVersionColumn.Caption = @"RowVersion";
    }
  }
}
