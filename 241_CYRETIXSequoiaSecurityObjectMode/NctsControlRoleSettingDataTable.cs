/*
 * Typed DataTable for NctsControlRoleSetting rows, mapped to the System.NctsControlRoleSetting
 * source table under the "default" data source key. It creates typed rows and gets each of its
 * four DataColumns on first use, then keeps it. Its mapping uses the same name for each column and
 * adds an update expression that raises RowVersion on each update. Captions for the columns are
 * set from their names.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.SecurityObjectModel;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  /// <include file="Documentation\CodeDoc.xml" path="//member[@name='Table_EntityDataTable']/*" />
  [Serializable()]
  [BindingBrowsable(false)]
  public class NctsControlRoleSettingDataTable : CyretixBusinessObjectDataTable, IRdbTable {
    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='TableCtor']/*" />
    public NctsControlRoleSettingDataTable() : base() { }

    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='TableSerializationCtor']/*" />
    protected NctsControlRoleSettingDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) { }

    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='NewRowFromBuilder']/*" />
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // DataTable calls this override whenever it needs a new row, so every row in this table is
      // an NctsControlRoleSetting; it must agree with GetRowType.
      return new NctsControlRoleSetting(pRowBuilder);
    }

    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='GetRowType']/*" />
    protected override Type GetRowType() {
      return typeof(NctsControlRoleSetting);
    }

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='DataSourceKeyName']/*" />
    public override string DataSourceKeyName {
      // The key "default" selects the data source that this table's queries and updates use.
      get { return "default"; }
    }
  
    #region Column accessors

    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='EntityColumnProperty']/*" />
    public System.Data.DataColumn NctsControlRoleIDColumn {
      get {
        // Lazy cache: the first call looks the column up with GetColumn, and later calls return
        // the stored DataColumn.
        if (mNctsControlRoleIDColumn != null) return mNctsControlRoleIDColumn;
        mNctsControlRoleIDColumn = GetColumn("NctsControlRoleID", true);
        return mNctsControlRoleIDColumn;
      }
    }
    private System.Data.DataColumn mNctsControlRoleIDColumn;
  
    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='EntityColumnProperty']/*" />
    public System.Data.DataColumn RoleIDColumn {
      get {
        if (mRoleIDColumn != null) return mRoleIDColumn;
        mRoleIDColumn = GetColumn("RoleID", true);
        return mRoleIDColumn;
      }
    }
    private System.Data.DataColumn mRoleIDColumn;
  
    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='EntityColumnProperty']/*" />
    public System.Data.DataColumn DefaultGatewayIDColumn {
      get {
        if (mDefaultGatewayIDColumn != null) return mDefaultGatewayIDColumn;
        mDefaultGatewayIDColumn = GetColumn("DefaultGatewayID", true);
        return mDefaultGatewayIDColumn;
      }
    }
    private System.Data.DataColumn mDefaultGatewayIDColumn;
  
    /// <include file="Documentation\CodeDoc.xml" path="//member[@name='EntityColumnProperty']/*" />
    public System.Data.DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) return mRowVersionColumn;
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }
    private System.Data.DataColumn mRowVersionColumn;
  


    #endregion Column accessors

    #region CreateTableMappingInfo
    /// <include file="Documentation/CodeDoc.xml" path="/CodeDoc/Member[@name='CreateTableMappingInfo']/*" />
    protected override TableMappingInfo CreateTableMappingInfo() { 
      // The source is the table NctsControlRoleSetting in the System schema, the same schema the
      // role filter's RoleType subquery uses.
      var mapBuilder = new RdbTableMappingInfo(this) {
         SourceOwnerName = "System"
        , SourceTableName = "NctsControlRoleSetting"
      };

      // An empty concurrency column name means no column is named here for concurrency checks;
      // RowVersion is only incremented through the update map.
      mapBuilder.ConcurrencyColumnName = "";
      mapBuilder.SourceColumnNames = "*";
      var cm = mapBuilder.TableMapping.ColumnMappings;
      // Clearing first leaves exactly the four mappings below, each with the same name on both
      // sides.
      cm.Clear();
      cm.Add("NctsControlRoleID", "NctsControlRoleID");
      cm.Add("RoleID", "RoleID");
      cm.Add("DefaultGatewayID", "DefaultGatewayID");
      cm.Add("RowVersion", "RowVersion");
      return mapBuilder;
    }
  
    #endregion CreateTableMappingInfo

    #region MapToStoredProcs
    /// <include file="Documentation/CodeDoc.xml" path="//member[@name='MapToStoredProcs']/*" />
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      // The base map is built first and then this entry is overwritten, so an update writes
      // RowVersion+1 in place of the row's value; for example, a stored 3 becomes 4.
      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }
    #endregion

    #region InitColumnProperties

    /// <include file="Documentation/CodeDoc.xml" path="/CodeDoc/Member[@name='InitColumnProperties']/*" />
    public override void InitColumnProperties() {
      // The base class runs first; captions are then set equal to the raw column names.
      base.InitColumnProperties();
      NctsControlRoleIDColumn.Caption = "NctsControlRoleID";
      RoleIDColumn.Caption = "RoleID";
      DefaultGatewayIDColumn.Caption = "DefaultGatewayID";
      RowVersionColumn.Caption = "RowVersion";
    }
    #endregion InitColumnProperties
  }
}
