namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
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
  public class DeclarationConfigurationDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    private DataColumn mDeclarationConfigurationIDColumn;
    private DataColumn mUseItemFavouritesColumn;
    private DataColumn mCfspStartDateColumn;
    private DataColumn mRowVersionColumn;

    /// <summary>
    /// For internal use only.
    /// </summary>
    public DeclarationConfigurationDataTable() {
    }

    /// <summary> 
    /// For internal use only.
    /// </summary>    
    protected DeclarationConfigurationDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    /// <summary>
    /// Returns a new DataRow object with the EntityRowBuilder.
    /// </summary>
    /// <param name="pRowBuilder">A DataRowBuilder object.</param>    
    /// <returns>A DataRow object.</returns>   
    /// <remarks>Use NewDeclarationConfigurationRow to create a new DataRow.</remarks>         
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new DeclarationConfiguration(pRowBuilder);
    }
    
    /// <summary>
    /// Gets the type to which to map the DataRow objects in the DataTable.
    /// </summary>    
    /// <returns>The type to which to map the DataRow objects in the DataTable.</returns>     
    /// <remarks>This can be the actual DataRow type.</remarks>        
    protected override Type GetRowType() {
      return typeof(DeclarationConfiguration);
    }
    
    /// <summary>
    /// Gets the property name of the EntityManager in which this table resides.  
    /// </summary>
    public override String DataSourceKeyName { 
      get { return "default"; }
    }
    
    /// <summary>
    /// Gets the DeclarationConfigurationID column.
    /// </summary>
    public DataColumn DeclarationConfigurationIDColumn {
      get {
        if (mDeclarationConfigurationIDColumn != null) return mDeclarationConfigurationIDColumn;
        mDeclarationConfigurationIDColumn = this.GetColumn("DeclarationConfigurationID", true); // No transform
        return mDeclarationConfigurationIDColumn;
      }
    }
    
    /// <summary>
    /// Gets the UseItemFavourites column.
    /// </summary>
    public DataColumn UseItemFavouritesColumn {
      get {
        if (mUseItemFavouritesColumn != null) return mUseItemFavouritesColumn;
        mUseItemFavouritesColumn = this.GetColumn("UseItemFavourites", true); // No transform
        return mUseItemFavouritesColumn;
      }
    }
    
    /// <summary>
    /// Gets the CfspStartDate column.
    /// </summary>
    public DataColumn CfspStartDateColumn {
      get {
        if (mCfspStartDateColumn != null) return mCfspStartDateColumn;
        mCfspStartDateColumn = this.GetColumn("CfspStartDate", true); // No transform
        return mCfspStartDateColumn;
      }
    }
    
    /// <summary>
    /// Gets the RowVersion column.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) return mRowVersionColumn;
        mRowVersionColumn = this.GetColumn("RowVersion", true); // No transform
        return mRowVersionColumn;
      }
    }   

    /// <summary>
    /// Creates the internal prototype of the table's mapping to the data source.  
    /// This method is called before an entity manager is attached to the DataTable.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var info = new RdbTableMappingInfo(this) 
        { SourceOwnerName = "Declaration", SourceTableName = "DeclarationConfiguration" };
      info.ConcurrencyColumnName = "RowVersion";
      info.SourceColumnNames = "*";
      var map = info.TableMapping.ColumnMappings;
      map.Clear();      
      map.Add("DeclarationConfigurationID", "DeclarationConfigurationID");
      map.Add("UseItemFavourites", "UseItemFavourites");
      map.Add("CfspStartDate", "CfspStartDate");
      map.Add("RowVersion", "RowVersion");
      return info;
    }

    /// <summary>
    /// Called after the EntityManager is attached to the DataTable.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();    
      base.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
    }

    /// <summary>
    /// Initializes column properties.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.DeclarationConfigurationIDColumn.Caption = "DeclarationConfigurationID";
      this.UseItemFavouritesColumn.Caption = "UseItemFavourites";
      this.CfspStartDateColumn.Caption = "CfspStartDate";
      this.RowVersionColumn.Caption = "RowVersion";
    }
  }
}
