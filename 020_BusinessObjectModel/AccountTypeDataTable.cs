namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.Runtime.Serialization;
  
  /// <summary>
  ///  This class represents an <see cref='System.Data.DataTable'/> that contains <see cref='AccountType'/> objects.
  /// </summary>
  [ Serializable, BindingBrowsable(false)]
  public class AccountTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
  
    #region Class Member Declarations
    private DataColumn mAccountTypeIDColumn;
    private DataColumn mResourceIDColumn;
    private DataColumn mReferenceColumn;
    private DataColumn mRowVersionColumn;
    #endregion // Class Member Declarations
    
    /// <summary>
    /// Default constructor.
    /// </summary>
    public AccountTypeDataTable() {
    }
    /// <summary>
    /// Constructor used in deserialization.
    /// </summary>
    protected AccountTypeDataTable(SerializationInfo pInfo, StreamingContext pContext)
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
    ///  A new <see cref='AccountType'/> object.
    /// </returns>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new AccountType(pRowBuilder);
    }

    /// <summary>
    /// Gets the type of the row.
    /// </summary>
    /// <returns>
    /// The type of <see cref='AccountType'/> objects
    /// </returns>
    protected override System.Type GetRowType() {
      return typeof(AccountType);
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
    /// Gets the <see cref='DataColumn'/> that represents the 'AccountTypeID' DataColumn. 
    /// </summary>
    public DataColumn AccountTypeIDColumn {
      get {
        if (mAccountTypeIDColumn != null) {
          return mAccountTypeIDColumn;
        }
        mAccountTypeIDColumn = GetColumn("AccountTypeID", /*pIsRequired*/true);
        return mAccountTypeIDColumn;
      }
    }  
    /// <summary>
    /// Gets the <see cref='DataColumn'/> that represents the 'ResourceID' DataColumn. 
    /// </summary>
    public DataColumn ResourceIDColumn {
      get {
        if (mResourceIDColumn != null) {
          return mResourceIDColumn;
        }
        mResourceIDColumn = GetColumn("ResourceID", /*pIsRequired*/true);
        return mResourceIDColumn;
      }
    }  
    /// <summary>
    /// Gets the <see cref='DataColumn'/> that represents the 'Reference' DataColumn. 
    /// </summary>
    public DataColumn ReferenceColumn {
      get {
        if (mReferenceColumn != null) {
          return mReferenceColumn;
        }
        mReferenceColumn = GetColumn("Reference", /*pIsRequired*/true);
        return mReferenceColumn;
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
    /// Configures the <see cref='TableMappingInfo'/> for the <see cref='AccountTypeDataTable'/>.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this) {
        SourceOwnerName = "Crm",
        SourceTableName = "AccountType",
      };
      
      tableMappingInfo.ConcurrencyColumnName = "RowVersion";
      tableMappingInfo.SourceColumnNames = "*";
          
      System.Data.Common.DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("AccountTypeID", "AccountTypeID");
      columnMappings.Add("ResourceID", "ResourceID");
      columnMappings.Add("Reference", "Reference");
      columnMappings.Add("RowVersion", "RowVersion");
      return tableMappingInfo;
    }
    
    /// <summary>
    /// Adds resolver and updating events and updates the concurrency control.
    /// </summary>
    protected override void UpdateTableMappingInfo()
    {
      base.UpdateTableMappingInfo();
      TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }

    #endregion

    /// <summary>
    /// Initializes the column properties with appropriate values.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      AccountTypeIDColumn.Caption = "AccountTypeID";
      ResourceIDColumn.Caption = "ResourceID";
      ReferenceColumn.Caption = "Reference";
      RowVersionColumn.Caption = "RowVersion";
    }
  }
}
