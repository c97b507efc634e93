namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;
  
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class DanPrefixDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    private DataColumn mDanPrefixIDColumn;
    private DataColumn mValueColumn;
    private DataColumn mDescriptionColumn;

    /// <summary>
    /// For internal use only.
    /// </summary>
    public DanPrefixDataTable() {
    }

    /// <summary> 
    /// For internal use only.
    /// </summary>    
    protected DanPrefixDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    /// <summary>
    /// Returns a new DataRow object with the EntityRowBuilder.
    /// </summary>
    /// <param name="pRowBuilder">A DataRowBuilder object.</param>    
    /// <returns>A DataRow object.</returns>   
    /// <remarks>Use NewDanPrefixRow to create a new DataRow.</remarks>         
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new DanPrefix(pRowBuilder);
    }
    
    /// <summary>
    /// Gets the type to which to map the DataRow objects in the DataTable.
    /// </summary>    
    /// <returns>The type to which to map the DataRow objects in the DataTable.</returns>     
    /// <remarks>This can be the actual DataRow type.</remarks>        
    protected override Type GetRowType() {
      return typeof(DanPrefix);
    }
    
    /// <summary>
    /// Gets the property name of the EntityManager in which this table resides.  
    /// </summary>
    public override String DataSourceKeyName { 
      get { return "default"; }
    }
    
    /// <summary>
    /// Gets the DanPrefixID column.
    /// </summary>
    public DataColumn DanPrefixIDColumn {
      get {
        if (mDanPrefixIDColumn != null) return mDanPrefixIDColumn;
        mDanPrefixIDColumn = this.GetColumn("DanPrefixID", true); // No transform
        return mDanPrefixIDColumn;
      }
    }
    
    /// <summary>
    /// Gets the Value column.
    /// </summary>
    public DataColumn ValueColumn {
      get {
        if (mValueColumn != null) return mValueColumn;
        mValueColumn = this.GetColumn("Value", true); // No transform
        return mValueColumn;
      }
    }
    
    /// <summary>
    /// Gets the Description column.
    /// </summary>
    public DataColumn DescriptionColumn {
      get {
        if (mDescriptionColumn != null) return mDescriptionColumn;
        mDescriptionColumn = this.GetColumn("Description", true); // No transform
        return mDescriptionColumn;
      }
    }   

    /// <summary>
    /// Creates the internal prototype of the table's mapping to the data source.  
    /// This method is called before an entity manager is attached to the DataTable.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var info = new RdbTableMappingInfo(this) 
        { SourceOwnerName = "Declaration", SourceTableName = "DanPrefix" };
      info.ConcurrencyColumnName = "";
      info.SourceColumnNames = "*";
      var map = info.TableMapping.ColumnMappings;
      map.Clear();      
      map.Add("DanPrefixID", "DanPrefixID");
      map.Add("Value", "Value");
      map.Add("Description", "Description");
      return info;
    }

    /// <summary>
    /// Called after the EntityManager is attached to the DataTable.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();    
    }

    /// <summary>
    /// Initializes column properties.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.DanPrefixIDColumn.Caption = "DanPrefixID";
      this.ValueColumn.Caption = "Value";
      this.DescriptionColumn.Caption = "Description";
    }
  }
}
