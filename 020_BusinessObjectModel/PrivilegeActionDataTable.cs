/*
 * Defines the typed ADO.NET table for PrivilegeAction rows: it creates PrivilegeAction objects as
 * its rows, finds its four columns by name on first use and caches them, and maps those columns
 * one-to-one onto the PrivilegeAction source table under the System owner.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.Data;
  using System.Data.Common;
	using System.Runtime.Serialization;
  using FensaFen.Util;
  using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;

	/// <summary>
	/// Represents the strongly typed DataTable class for the PrivilegeAction table.
	///  
	/// </summary>
	[Serializable]
	[BindingBrowsable(false)]
  public class PrivilegeActionDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    #region Fields
    /// <summary>
    /// Cached column references: each stays null until its property first looks the column up, and
    /// is then reused.
    /// </summary>
    private DataColumn mPrivilegeActionIDColumn;
    private DataColumn mPrivilegeKeyColumn;
    private DataColumn mNameColumn;
    private DataColumn mPrivilegeActionKeyColumn;

    #endregion fields
    public PrivilegeActionDataTable() : base() {}

    /// <summary>
    /// Deserialization constructor for DataTable's ISerializable support; it only forwards to the
    /// base.
    /// </summary>
    protected PrivilegeActionDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
    }

    /// <summary>
    /// ADO.NET calls this whenever the table makes a row, so every new row is a PrivilegeAction,
    /// matching the type GetRowType reports.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new PrivilegeAction(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(PrivilegeAction);
    }

    public override string DataSourceKeyName {
      // A fixed key, the same for every instance of this table.
      get { return "default"; }
    }

    #region Properties
    public DataColumn PrivilegeActionIDColumn {
      get { 
        // If GetColumn returns null the field stays null and the lookup runs again on the next
        // access.
        if (mPrivilegeActionIDColumn != null) return mPrivilegeActionIDColumn;
        mPrivilegeActionIDColumn = GetColumn("PrivilegeActionID", true);        
        return mPrivilegeActionIDColumn;
      }
    }
    public DataColumn PrivilegeKeyColumn {
      get { 
        if (mPrivilegeKeyColumn != null) return mPrivilegeKeyColumn;
        mPrivilegeKeyColumn = GetColumn("PrivilegeKey", true);        
        return mPrivilegeKeyColumn;
      }
    }
    public DataColumn NameColumn {
      get { 
        if (mNameColumn != null) return mNameColumn;
        mNameColumn = GetColumn("Name", true);        
        return mNameColumn;
      }
    }
    public DataColumn PrivilegeActionKeyColumn {
      get { 
        if (mPrivilegeActionKeyColumn != null) return mPrivilegeActionKeyColumn;
        mPrivilegeActionKeyColumn = GetColumn("PrivilegeActionKey", true);        
        return mPrivilegeActionKeyColumn;
      }
    }
    #endregion properties

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this) {
        SourceOwnerName = "System",
        SourceTableName = "PrivilegeAction"
      };
      info.ConcurrencyColumnName = "";

      //This will force the adapter to use the * wildcard in its SELECT statement.
      info.SourceColumnNames = "*";
      DataColumnMappingCollection columnMapping = info.TableMapping.ColumnMappings;
      // Cleared first so only these four mappings remain, each mapping a source column to the data
      // column of the same name.
      columnMapping.Clear();
      columnMapping.Add("PrivilegeActionID", "PrivilegeActionID");
      columnMapping.Add("PrivilegeKey", "PrivilegeKey");
      columnMapping.Add("Name", "Name");
      columnMapping.Add("PrivilegeActionKey", "PrivilegeActionKey");
      return info;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      base.InitColumnProperties();
      // Each caption is set to its raw column name after the base has initialised the columns.
      PrivilegeActionIDColumn.Caption = "PrivilegeActionID";
      PrivilegeKeyColumn.Caption = "PrivilegeKey";
      NameColumn.Caption = "Name";
      PrivilegeActionKeyColumn.Caption = "PrivilegeActionKey";
    }
  }
}
