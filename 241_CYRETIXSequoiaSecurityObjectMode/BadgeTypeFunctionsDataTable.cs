using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.SecurityObjectModel;

namespace CYRETIX.Sequoia.SecurityObjectModel {
  /// <summary>
  /// Description: Functions associated with a badge type.
  /// <para>
  /// Table of <b>BadgeTypeFunctions</b> rows.
  /// </para>
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class BadgeTypeFunctionsDataTable : CyretixBusinessObjectDataTable, IRdbTable {

    private System.Data.DataColumn mBadgeTypeFunctionsIDColumn;
    private System.Data.DataColumn mBadgeTypeIDColumn;
    private System.Data.DataColumn mBadgeFunctionsIDColumn;

    /// <summary>
    /// Creates an instance of the  <c>BadgeTypeFunctionsDataTable</c>.
    /// </summary>
    public BadgeTypeFunctionsDataTable() {
    }

    /// <summary>
    /// Constructor 
    /// <para>
    /// Initializes a new instance of the <b>BadgeTypeFunctionsDataTable</b> class with the specified <b>SerializationInfo</b> and <b>StreamingContext</b>. 
    /// </para>
    /// </summary>
    /// <param name="pInfo"><b>SerializationInfo</b> instance containing all the information needed to persist this object</param>
    /// <param name="pContext"><b>StreamingContext</b> instance containing the source and destination of the seralized stream and any additional information about this serialization</param>
    protected BadgeTypeFunctionsDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    /// <summary>
    /// Creates a new instance of a <b>BadgeTypeFunctions</b> 
    /// (used internally when populating the DataSet).
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new BadgeTypeFunctions(pRowBuilder);
    }

    /// <summary>
    /// Gets the runtime type for generic rows of this table.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(BadgeTypeFunctions);
    }

    #region DataSourceKeyName
    /// <summary>
    /// Gets the key name for the datasource assigned to this type.
    /// </summary>
    public override string DataSourceKeyName {
      get {return "default";}
    }
    #endregion DataSourceKeyName


    #region Properties

    /// <summary>
    /// BadgeTypeFunctionsID DataColumn
    /// <para>
    /// Primary key
    /// </para>
    /// </summary>
    public System.Data.DataColumn BadgeTypeFunctionsIDColumn {
      get {
        if (this.mBadgeTypeFunctionsIDColumn == null) {
          this.mBadgeTypeFunctionsIDColumn = this.GetColumn("BadgeTypeFunctionsID", true);
        }
        return this.mBadgeTypeFunctionsIDColumn;
      }
    }

    /// <summary>
    /// BadgeTypeID DataColumn
    /// </summary>
    public System.Data.DataColumn BadgeTypeIDColumn {
      get {
        if (this.mBadgeTypeIDColumn == null) {
          this.mBadgeTypeIDColumn = this.GetColumn("BadgeTypeID", true);
        }
        return this.mBadgeTypeIDColumn;
      }
    }

    /// <summary>
    /// BadgeFunctionsID DataColumn
    /// </summary>
    public System.Data.DataColumn BadgeFunctionsIDColumn {
      get {
        if (this.mBadgeFunctionsIDColumn == null) {
          this.mBadgeFunctionsIDColumn = this.GetColumn("BadgeFunctionsID", true);
        }
        return this.mBadgeFunctionsIDColumn;
      }
    }
    #endregion

    #region CreateTableMappingInfo
    /// <summary>
    /// Creates the table mapping information for this table.
    /// </summary>
    /// <returns><see cref="TableMappingInfo"/></returns>
    protected override TableMappingInfo CreateTableMappingInfo() {
		  RdbTableMappingInfo tableMapping = new RdbTableMappingInfo(this);
      tableMapping.SourceOwnerName = "System";
      tableMapping.SourceTableName = "BadgeTypeFunctions";
      tableMapping.ConcurrencyColumnName = "";
      tableMapping.SourceColumnNames = "*";
      DataColumnMappingCollection columnMappings = tableMapping.TableMapping.ColumnMappings;                                        
      
      columnMappings.Clear(); 
      columnMappings.Add("BadgeTypeFunctionsID", "BadgeTypeFunctionsID");
      columnMappings.Add("BadgeTypeID", "BadgeTypeID");
      columnMappings.Add("BadgeFunctionsID", "BadgeFunctionsID");

      return tableMapping;
    }    
    #endregion

    #region UpdateTableMappingInfo
    /// <summary>
    /// Updates the table mapping information for this table.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }    
    #endregion

    #region InitColumnProperties
    /// <summary>
    /// Initializes the column properties for all the <b>DataColumns</b> within this <b>DataTable</b>
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.BadgeTypeFunctionsIDColumn.Caption = "BadgeTypeFunctionsID";
      this.BadgeTypeIDColumn.Caption = "BadgeTypeID";
      this.BadgeFunctionsIDColumn.Caption = "BadgeFunctionsID";
    }
    #endregion

  }

}
