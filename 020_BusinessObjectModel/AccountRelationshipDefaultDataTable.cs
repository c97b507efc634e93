namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.Runtime.Serialization;
  
  /// <summary>
  ///  This class represents an <see cref='System.Data.DataTable'/> that contains <see cref='AccountRelationshipDefault'/> objects.
  /// </summary>
  [ Serializable, BindingBrowsable(false)]
  public class AccountRelationshipDefaultDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
  
    #region Class Member Declarations
    private DataColumn mAccountRelationshipDefaultIDColumn;
    private DataColumn mAccountRelationshipIDColumn;
    private DataColumn mIncotermIDColumn;
    private DataColumn mValuationMethodIDColumn;
    private DataColumn mValuationAdjustmentIDColumn;
    private DataColumn mValuationAdjustmentPercentageColumn;
    private DataColumn mRowVersionColumn;
    #endregion // Class Member Declarations
    
    /// <summary>
    /// Default constructor.
    /// </summary>
    public AccountRelationshipDefaultDataTable() {
    }
    /// <summary>
    /// Constructor used in deserialization.
    /// </summary>
    protected AccountRelationshipDefaultDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
    }
      
    /// <summary>
    /// When overridden in a derived class, returns a new instance 
    ///  of <see cref='DataRow'/> class using the specified <see cref='DataRowBuilder'/>.
    /// </summary>
    /// <param name="pRowBuilder">
    /// A row builder object to use when constructing the row
    /// </param>
    /// <returns> 
    ///  A new <see cref='AccountRelationshipDefault'/> object.
    /// </returns>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new AccountRelationshipDefault(pRowBuilder);
    }

    /// <summary>
    /// Gets the type of the row.
    /// </summary>
    /// <returns>
    /// The type of <see cref='AccountRelationshipDefault'/> objects
    /// </returns>
    protected override System.Type GetRowType() {
      return typeof(AccountRelationshipDefault);
    }

    #region Properties

    /// <summary>
    /// Gets the name of the data source key.
    /// </summary>
    public override String DataSourceKeyName {
      get {
        return "default";
      }
    }
    
    /// <summary>
    /// Gets the <see cref='DataColumn'/> that represents the 'AccountRelationshipDefaultID' DataColumn. 
    /// </summary>
    public DataColumn AccountRelationshipDefaultIDColumn {
      get {
        if (mAccountRelationshipDefaultIDColumn != null) {
          return mAccountRelationshipDefaultIDColumn;
        }
        mAccountRelationshipDefaultIDColumn = GetColumn("AccountRelationshipDefaultID", /*pIsRequired*/true);
        return mAccountRelationshipDefaultIDColumn;
      }
    }  
    /// <summary>
    /// Gets the <see cref='DataColumn'/> that represents the 'AccountRelationshipID' DataColumn. 
    /// </summary>
    public DataColumn AccountRelationshipIDColumn {
      get {
        if (mAccountRelationshipIDColumn != null) {
          return mAccountRelationshipIDColumn;
        }
        mAccountRelationshipIDColumn = GetColumn("AccountRelationshipID", /*pIsRequired*/true);
        return mAccountRelationshipIDColumn;
      }
    }  
    /// <summary>
    /// Gets the <see cref='DataColumn'/> that represents the 'IncotermID' DataColumn. 
    /// </summary>
    public DataColumn IncotermIDColumn {
      get {
        if (mIncotermIDColumn != null) {
          return mIncotermIDColumn;
        }
        mIncotermIDColumn = GetColumn("IncotermID", /*pIsRequired*/true);
        return mIncotermIDColumn;
      }
    } 
    /// <summary>
    /// Gets the <see cref='DataColumn'/> that represents the 'ValuationMethodID' DataColumn. 
    /// </summary>
    public DataColumn ValuationMethodIDColumn {
      get {
        if (mValuationMethodIDColumn != null) {
          return mValuationMethodIDColumn;
        }
        mValuationMethodIDColumn = GetColumn("ValuationMethodID", /*pIsRequired*/true);
        return mValuationMethodIDColumn;
      }
    } 
    /// <summary>
    /// Gets the <see cref='DataColumn'/> that represents the 'ValuationAdjustmentID' DataColumn. 
    /// </summary>
    public DataColumn ValuationAdjustmentIDColumn {
      get {
        if (mValuationAdjustmentIDColumn != null) {
          return mValuationAdjustmentIDColumn;
        }
        mValuationAdjustmentIDColumn = GetColumn("ValuationAdjustmentID", /*pIsRequired*/true);
        return mValuationAdjustmentIDColumn;
      }
    } 
    /// <summary>
    /// Gets the <see cref='DataColumn'/> that represents the 'ValuationAdjustmentPercentage' DataColumn. 
    /// </summary>
    public DataColumn ValuationAdjustmentPercentageColumn {
      get {
        if (mValuationAdjustmentPercentageColumn != null) {
          return mValuationAdjustmentPercentageColumn;
        }
        mValuationAdjustmentPercentageColumn = GetColumn("ValuationAdjustmentPercentage", /*pIsRequired*/true);
        return mValuationAdjustmentPercentageColumn;
      }
    } 
    /// <summary>
    /// Gets the <see cref='DataColumn'/> that represents the 'RowVersion' DataColumn. 
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) {
          return mRowVersionColumn;
        }
        mRowVersionColumn = GetColumn("RowVersion", /*pIsRequired*/true);
        return mRowVersionColumn;
      }
    } 
    #endregion

    #region Create TableMappingInfo
    
    /// <summary>
    /// Configures the <see cref='TableMappingInfo'/> for the <see cref='AccountRelationshipDefaultDataTable'/>.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this) {
        SourceOwnerName = "Declaration",
        SourceTableName = "AccountRelationshipDefault",
      };
      
      tableMappingInfo.ConcurrencyColumnName = "RowVersion";
      tableMappingInfo.SourceColumnNames = "*";
          
      System.Data.Common.DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("AccountRelationshipDefaultID", "AccountRelationshipDefaultID");
      columnMappings.Add("AccountRelationshipID", "AccountRelationshipID");
      columnMappings.Add("IncotermID", "IncotermID");
      columnMappings.Add("ValuationMethodID", "ValuationMethodID");
      columnMappings.Add("ValuationAdjustmentID", "ValuationAdjustmentID");
      columnMappings.Add("ValuationAdjustmentPercentage", "ValuationAdjustmentPercentage");
      columnMappings.Add("RowVersion", "RowVersion");
      return tableMappingInfo;
    }
    
    /// <summary>
    /// Adds resolver and updating events and updates the concurrency control.
    /// </summary>
    protected override void UpdateTableMappingInfo()
    {
      base.UpdateTableMappingInfo();
      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion + 1";
    }

    #endregion

    /// <summary>
    /// Initializes the column properties with appropriate values.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      AccountRelationshipDefaultIDColumn.Caption = "AccountRelationshipDefaultID";
      AccountRelationshipIDColumn.Caption = "AccountRelationshipID";
      IncotermIDColumn.Caption = "IncotermID";
      ValuationMethodIDColumn.Caption = "ValuationMethodID";
      ValuationAdjustmentIDColumn.Caption = "ValuationAdjustmentID";
      ValuationAdjustmentPercentageColumn.Caption = "ValuationAdjustmentPercentage";
      RowVersionColumn.Caption = "RowVersion";			
    }
  }
}
