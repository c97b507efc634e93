using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// A typed <see cref="EntityTable" /> that contains <see cref="Privilege" /> entities.
  /// </summary>
  /// <remarks>
  /// This class has a set of rows of type <see cref="Privilege" /> which can be accesed by
  /// enumerating the <see cref="PrivilegeDataTable.Rows" /> collection.
  /// <para>Retrieve entities by invoking one of the <see cref="PrivilegeDataTable" /> fill and/or get methods.
  /// Invoke one of the fills to query the underlying data source and fill this table with those entities.  Use a get method
  /// to preferentially retrieve entities from this table if they exist, and automatically go to the data source if they
  /// don't exist in this table.</para>
  /// </remarks>
  [Serializable()]
  [BindingBrowsable(false)]
  public class PrivilegeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    #region Construction
    /// <summary>
    /// Creates a <see cref="PrivilegeDataTable"/> object which manages <see cref="Privilege "/> objects.
    /// </summary>
    public PrivilegeDataTable() : base() { }
    /// <summary>
    /// Deserialization constructor.
    /// </summary>
    /// <param name="pInfo">The serialization info.</param>
    /// <param name="pContext">Streaming context.</param>
    protected PrivilegeDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
    }

    /// <summary>
    /// Create an entity of type PrivilegeDataRow from a DataRowBuilder
    /// </summary>
    /// <param name="pRowBuilder"></param>
    /// <returns> A new PrivilegeDataRow </returns>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new Privilege(pRowBuilder);
    }

    /// <summary>
    /// Returns the Privilege type.
    /// </summary>
    /// <returns> Privilege </returns>
    protected override Type GetRowType() { return typeof(Privilege); }
    #endregion

    #region Table Mapping
    /// <summary>
    ///  DataSourceKeyName is the key for TableMappingInfo in the PersistenceManager's DataSource
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }
    #endregion

    #region Columns
    /// <summary>
    /// Gets the column which contains the Privilege ids.
    /// </summary>
    public DataColumn PrivilegeIDColumn {
      get { if (mPrivilegeIDColumn == null) { mPrivilegeIDColumn = GetColumn("PrivilegeID", true); } return mPrivilegeIDColumn; }
    }
    /// <summary>
    /// Gets the column which contains the RoleType ids.
    /// </summary>
    public DataColumn RoleTypeIDColumn {
      get { if (mRoleTypeIDColumn == null) { mRoleTypeIDColumn = GetColumn("RoleTypeID", true); } return mRoleTypeIDColumn; }
    }
    /// <summary>
    /// Gets the column which contains the PrivilegeName data.
    /// </summary>
    public DataColumn PrivilegeNameColumn {
      get { if (mPrivilegeNameColumn == null) { mPrivilegeNameColumn = GetColumn("PrivilegeName", true); } return mPrivilegeNameColumn; }
    }
    /// <summary>
    /// Gets the column which contains the PrivilegeType data.
    /// </summary>
    public DataColumn PrivilegeTypeColumn {
      get { if (mPrivilegeTypeColumn == null) { mPrivilegeTypeColumn = GetColumn("PrivilegeType", true); } return mPrivilegeTypeColumn; }
    }
    /// <summary>
    /// Gets the column which contains the Description data.
    /// </summary>
    public DataColumn DescriptionColumn {
      get { if (mDescriptionColumn == null) { mDescriptionColumn = GetColumn("Description", true); } return mDescriptionColumn; }
    }
    /// <summary>
    /// Gets the column which contains the PrivilegeKey data.
    /// </summary>
    public DataColumn PrivilegeKeyColumn {
      get { if (mPrivilegeKeyColumn == null) { mPrivilegeKeyColumn = GetColumn("PrivilegeKey", true); } return mPrivilegeKeyColumn; }
    }
    DataColumn mPrivilegeIDColumn;
    DataColumn mRoleTypeIDColumn;
    DataColumn mPrivilegeNameColumn;
    DataColumn mPrivilegeTypeColumn;
    DataColumn mDescriptionColumn;
    DataColumn mPrivilegeKeyColumn;
    #endregion

    #region TableMappingInfo
    /// <summary>
    /// Creates the EntityTableInfo meta 
    /// </summary>
    /// <returns> EntityTableInfo </returns>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.ConcurrencyColumnName = ""; // optional - specifying a time stamp column or ROWVERSION column will aid concurrency checks if the DataProvider supports it
      {
        info.SourceOwnerName = "System";
        info.SourceTableName = "Privilege";
      }
      info.SourceColumnNames = "*";
      {
        DataColumnMappingCollection mapping = info.TableMapping.ColumnMappings;
        mapping.Clear();
        mapping.Add("PrivilegeID", "PrivilegeID");
        mapping.Add("RoleTypeID", "RoleTypeID");
        mapping.Add("PrivilegeName", "PrivilegeName");
        mapping.Add("PrivilegeType", "PrivilegeType");
        mapping.Add("Description", "Description");
        mapping.Add("PrivilegeKey", "PrivilegeKey");
      }
      return info;
    }
    /// <summary>
    /// Updates the EntityTableInfo Mapping
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    /// <summary>
    /// Set initial values for certain properties/metadata of new entity columns
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      PrivilegeIDColumn.Caption = "PrivilegeID";
      RoleTypeIDColumn.Caption = "RoleTypeID";
      PrivilegeNameColumn.Caption = "PrivilegeName";
      PrivilegeTypeColumn.Caption = "PrivilegeType";
      DescriptionColumn.Caption = "Description";
      PrivilegeKeyColumn.Caption = "PrivilegeKey";
    }
    #endregion
  }

}
