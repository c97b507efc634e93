/*
 * Defines the DataTable for CustomsStatus rows, mapped to the CustomsStatus table under the
 * Declaration owner. New rows are CustomsStatus objects, and the CustomsStatusID, Code and
 * Description columns are looked up once and cached. The adapter mapping pairs each column with
 * the same source name, and InitColumnProperties sets each caption to its column name.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
#region CustomsStatusDataTable

/// <summary>
/// Represents the strongly named DataTable class for the CustomsStatus entity.
/// </summary>
[System.Serializable]
[FensaFen.Util.BindingBrowsable(false)]
public class CustomsStatusDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
{
  #region Fields

  /// <summary>
  /// Filled lazily by the property for the same column, and null until then.
  /// </summary>
  private System.Data.DataColumn mCustomsStatusIDColumn;
  private System.Data.DataColumn mCodeColumn;
  private System.Data.DataColumn mDescriptionColumn;
  #endregion

  #region CustomsStatusDataTable Constructors

  public CustomsStatusDataTable() : 
      base()
  {
  }

  /// <summary>
  /// Used when the table is deserialized; passes the stored state to the base.
  /// </summary>
  protected CustomsStatusDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
    base(pInfo, pContext)
  {
  }

  #endregion

  #region NewRowFromBuilder and GetRowType Methods

  /// <summary>
  /// DataTable calls this for each new row, so rows built here are CustomsStatus instances.
  /// </summary>
  protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder)
  {
    return new CustomsStatus(pRowBuilder);
  }

  /// <summary>
  /// Has to agree with the type that NewRowFromBuilder returns.
  /// </summary>
  protected override System.Type GetRowType()
  {
    return typeof(CustomsStatus);
  }
  #endregion

  #region DataSourceKeyName Property

  public override string DataSourceKeyName
  {
    get
    {
      // The same "default" key as CustomsAuthorityDataTable.
      return "default";
    }
  }
  #endregion

  #region DataColumns

  public System.Data.DataColumn CustomsStatusIDColumn
  {
    get
    {
      // The first read calls GetColumn and stores the result; later reads skip the lookup.
      if(mCustomsStatusIDColumn != null) return mCustomsStatusIDColumn;
      mCustomsStatusIDColumn = GetColumn( "CustomsStatusID", true);
      return mCustomsStatusIDColumn;
    }
  }

  public System.Data.DataColumn CodeColumn
  {
    get
    {
      if(mCodeColumn != null) return mCodeColumn;
      mCodeColumn = GetColumn( "Code", true);
      return mCodeColumn;
    }
  }

  public System.Data.DataColumn DescriptionColumn
  {
    get
    {
      if(mDescriptionColumn != null) return mDescriptionColumn;
      mDescriptionColumn = GetColumn( "Description", true);
      return mDescriptionColumn;
    }
  }
  #endregion

  #region TableMappingInfo

  /// <summary>
  /// This method defines the table mapping info which will be used to create the System.Data.Common.DataTableMapping used by data adapters.
  /// The default definition may be changed by users who wish to use a table or column mapping other than the default.
  /// </summary>
  protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo()
  {
    FensaFen.Persistence.Rdb.RdbTableMappingInfo tableMap = new FensaFen.Persistence.Rdb.RdbTableMappingInfo(this); 
    // The Declaration owner plus the CustomsStatus name identify the source table, and "*"
    // requests every source column.
    tableMap.SourceOwnerName = "Declaration";
    tableMap.SourceTableName = "CustomsStatus";
	// The concurrency column name is set explicitly to empty, so no concurrency column is used.
	tableMap.ConcurrencyColumnName = "";
    tableMap.SourceColumnNames = "*";

    System.Data.Common.DataColumnMappingCollection columns = tableMap.TableMapping.ColumnMappings;
    // Clear removes any existing mappings, so exactly these three same-name pairs remain.
    columns.Clear();
    columns.Add("CustomsStatusID", "CustomsStatusID");
    columns.Add("Code", "Code");
    columns.Add("Description", "Description");
    return tableMap;
  }

  protected override void UpdateTableMappingInfo()
  {
    base.UpdateTableMappingInfo();
  }
  #endregion

  #region InitColumnProperties
  public override void InitColumnProperties()
  {
    // After the base setup, reading each column property here also caches that column.
    base.InitColumnProperties();
    CustomsStatusIDColumn.Caption = "CustomsStatusID";
    CodeColumn.Caption = "Code";
    DescriptionColumn.Caption = "Description";
  }
  #endregion
}
#endregion
}
