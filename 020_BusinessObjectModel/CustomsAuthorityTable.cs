/*
 * Defines the DataTable that holds CustomsAuthority rows and maps it to the CustomsAuthority table
 * under the Declaration owner. New rows are created as CustomsAuthority objects, and the three
 * DataColumn lookups are cached on first use. The table also builds a column mapping for data
 * adapters that pairs each column with the same source name, and sets each column caption to its
 * name.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel
{
#region CustomsAuthorityDataTable

/// <summary>
/// Represents the strongly named DataTable class for the CustomsAuthority entity.
/// </summary>
[System.Serializable]
[FensaFen.Util.BindingBrowsable(false)]
public class CustomsAuthorityDataTable : CYRETIXBusinessObjectDataTable, FensaFen.Persistence.Rdb.IRdbTable
{
  #region Fields

  /// <summary>
  /// Null until the matching property is first read, then reused.
  /// </summary>
  private System.Data.DataColumn mCustomsAuthorityIDColumn;
  private System.Data.DataColumn mCountryIDColumn;
  private System.Data.DataColumn mNameColumn;
  #endregion

  #region CustomsAuthorityDataTable Constructors

  public CustomsAuthorityDataTable() : 
      base()
  {
  }

  /// <summary>
  /// Deserialization constructor; hands the serialized state to the base.
  /// </summary>
  protected CustomsAuthorityDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : 
    base(pInfo, pContext)
  {
  }

  #endregion

  #region NewRowFromBuilder and GetRowType Methods

  /// <summary>
  /// DataTable calls this when it builds a row, so each row created in this table is a
  /// CustomsAuthority.
  /// </summary>
  protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder)
  {
    return new CustomsAuthority(pRowBuilder);
  }

  /// <summary>
  /// Must name the same type that NewRowFromBuilder creates.
  /// </summary>
  protected override System.Type GetRowType()
  {
    return typeof(CustomsAuthority);
  }
  #endregion

  #region DataSourceKeyName Property

  public override string DataSourceKeyName
  {
    get
    {
      // Key for the data source; CustomsStatusDataTable returns the same "default".
      return "default";
    }
  }
  #endregion

  #region DataColumns

  public System.Data.DataColumn CustomsAuthorityIDColumn
  {
    get
    {
      // The first call stores the column found by GetColumn; later reads return the field without
      // another lookup.
      if(mCustomsAuthorityIDColumn != null) return mCustomsAuthorityIDColumn;
      mCustomsAuthorityIDColumn = GetColumn( "CustomsAuthorityID", true);
      return mCustomsAuthorityIDColumn;
    }
  }

  public System.Data.DataColumn CountryIDColumn
  {
    get
    {
      if(mCountryIDColumn != null) return mCountryIDColumn;
      mCountryIDColumn = GetColumn( "CountryID", true);
      return mCountryIDColumn;
    }
  }

  public System.Data.DataColumn NameColumn
  {
    get
    {
      if(mNameColumn != null) return mNameColumn;
      mNameColumn = GetColumn( "Name", true);
      return mNameColumn;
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
    // Owner and table name select the source table; "*" selects all source columns.
    tableMap.SourceOwnerName = "Declaration";
    tableMap.SourceTableName = "CustomsAuthority";
	// The empty name means no concurrency column is set for this table.
	tableMap.ConcurrencyColumnName = "";
    tableMap.SourceColumnNames = "*";

    System.Data.Common.DataColumnMappingCollection columns = tableMap.TableMapping.ColumnMappings;
    // Clearing first leaves only the three mappings below, each pairing a column with the same
    // name.
    columns.Clear();
    columns.Add("CustomsAuthorityID", "CustomsAuthorityID");
    columns.Add("CountryID", "CountryID");
    columns.Add("Name", "Name");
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
    // The base runs first; reading each column property here also fills its cache.
    base.InitColumnProperties();
    CustomsAuthorityIDColumn.Caption = "CustomsAuthorityID";
    CountryIDColumn.Caption = "CountryID";
    NameColumn.Caption = "Name";
  }
  #endregion
}
#endregion
}
