/*
 * Provides the typed table for UserAgent rows, mapped to the UserAgents source under owner System
 * on the default data source, with three columns: AgentID, UserID and AgentUserID. Each column is
 * looked up by name on first access and kept in a field. The mapping pairs every column with a
 * source column of the same name.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;
  using System.Security.Permissions;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class UserAgentDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Column caches; each stays null until its accessor first runs.
    /// </summary>
    private DataColumn mAgentIDColumn;
    private DataColumn mUserIDColumn;
    private DataColumn mAgentUserIDColumn;

    public UserAgentDataTable() {}

    protected UserAgentDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // The table builds UserAgent objects as its rows.
      return new UserAgent(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(UserAgent);
    }

    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    public DataColumn AgentIDColumn {
      get {
        // Returns the cached column when present. A null result from GetColumn is not kept and is
        // fetched again next time.
        if (this.mAgentIDColumn != null) {
          return this.mAgentIDColumn;
        }
        this.mAgentIDColumn = base.GetColumn("AgentID", true);
        return this.mAgentIDColumn;
      }
    }

    public DataColumn UserIDColumn {
      get {
        if (this.mUserIDColumn != null) {
          return this.mUserIDColumn;
        }
        this.mUserIDColumn = base.GetColumn("UserID", true);
        return this.mUserIDColumn;
      }
    }

    public DataColumn AgentUserIDColumn {
      get {
        if (this.mAgentUserIDColumn != null) {
          return this.mAgentUserIDColumn;
        }
        this.mAgentUserIDColumn = base.GetColumn("AgentUserID", true);
        return this.mAgentUserIDColumn;
      }
    }

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "System";
      info.SourceTableName = "UserAgents";
      // No concurrency column is named, and * is passed as the source column list.
      info.ConcurrencyColumnName = "";
      info.SourceColumnNames = "*";
      DataColumnMappingCollection map = info.TableMapping.ColumnMappings;
      // Cleared before adding, so the three same-name pairs are the only mappings.
      map.Clear();
      map.Add("AgentID", "AgentID");
      map.Add("UserID", "UserID");
      map.Add("AgentUserID", "AgentUserID");
      return info;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      // Base setup runs first; the caption assignments then fill the column caches through the
      // lazy accessors.
      base.InitColumnProperties();
      this.AgentIDColumn.Caption = "AgentID";
      this.UserIDColumn.Caption = "UserID";
      this.AgentUserIDColumn.Caption = "AgentUserID";
    }
  } // End Class
} // End Namespace
