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
  /// Description: BIFA trading conditions.
  /// <para>
  /// Table of <b>BifaTradingCondition</b> rows.
  /// </para>
  /// </summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class BifaTradingConditionDataTable : CyretixBusinessObjectDataTable, IRdbTable {

    private System.Data.DataColumn mBifaTradingConditionIDColumn;
    private System.Data.DataColumn mDescriptionColumn;
    private System.Data.DataColumn mRowVersionColumn;

    /// <summary>
    /// Creates an instance of the  <c>BifaTradingConditionDataTable</c>.
    /// </summary>
    public BifaTradingConditionDataTable() {
    }

    /// <summary>
    /// Constructor 
    /// <para>
    /// Initializes a new instance of the <b>BifaTradingConditionDataTable</b> class with the specified <b>SerializationInfo</b> and <b>StreamingContext</b>. 
    /// </para>
    /// </summary>
    /// <param name="pInfo"><b>SerializationInfo</b> instance containing all the information needed to persist this object</param>
    /// <param name="pContext"><b>StreamingContext</b> instance containing the source and destination of the seralized stream and any additional information about this serialization</param>
    protected BifaTradingConditionDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    /// <summary>
    /// Creates a new instance of a <b>BifaTradingCondition</b> 
    /// (used internally when populating the DataSet).
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new BifaTradingCondition(pRowBuilder);
    }

    /// <summary>
    /// Gets the runtime type for generic rows of this table.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(BifaTradingCondition);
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
    /// BifaTradingConditionID DataColumn
    /// <para>
    /// Primary key
    /// </para>
    /// </summary>
    public System.Data.DataColumn BifaTradingConditionIDColumn {
      get {
        if (this.mBifaTradingConditionIDColumn == null) {
          this.mBifaTradingConditionIDColumn = this.GetColumn("BifaTradingConditionID", true);
        }
        return this.mBifaTradingConditionIDColumn;
      }
    }

    /// <summary>
    /// Description DataColumn
    /// </summary>
    public System.Data.DataColumn DescriptionColumn {
      get {
        if (this.mDescriptionColumn == null) {
          this.mDescriptionColumn = this.GetColumn("Description", true);
        }
        return this.mDescriptionColumn;
      }
    }

    /// <summary>
    /// RowVersion DataColumn
    /// </summary>
    public System.Data.DataColumn RowVersionColumn {
      get {
        if (this.mRowVersionColumn == null) {
          this.mRowVersionColumn = this.GetColumn("RowVersion", true);
        }
        return this.mRowVersionColumn;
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
      tableMapping.SourceTableName = "BifaTradingCondition";
      tableMapping.ConcurrencyColumnName = "";
      tableMapping.SourceColumnNames = "*";
      DataColumnMappingCollection columnMappings = tableMapping.TableMapping.ColumnMappings;                                        
      
      columnMappings.Clear(); 
      columnMappings.Add("BifaTradingConditionID", "BifaTradingConditionID");
      columnMappings.Add("Description", "Description");
      columnMappings.Add("RowVersion", "RowVersion");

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
      this.BifaTradingConditionIDColumn.Caption = "BifaTradingConditionID";
      this.DescriptionColumn.Caption = "Description";
      this.RowVersionColumn.Caption = "RowVersion";
    }
    #endregion

  }

}
