namespace CYRETIX.Sequoia.BusinessObjectModel
{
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
  public class ItineraryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
  {
    private DataColumn mItineraryIDColumn;
    private DataColumn mSadHeaderIDColumn;
    private DataColumn mCountryIDColumn;
    private DataColumn mItineraryNumberColumn;
    private DataColumn mRowVersionColumn;

    /// <summary>
    /// Default Constructor
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public ItineraryDataTable()
    {
    }

    /// <summary>
    /// Serialization Constructor
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    protected ItineraryDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext)
    {
    }

    /// <summary>
    /// This method initializes a new entity.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
      return new Itinerary(pRowBuilder);
    }

    /// <summary>
    /// This method returns the type of the row.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    protected override Type GetRowType()
    {
      return typeof(Itinerary);
    }

    #region IRdbTable Members
    /// <summary>
    /// This property returns the key assigned to the datasource named "default" in the PersistenceFactory.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public override string DataSourceKeyName {
      get { return @"default"; }
    }

    #endregion

    #region Sql DataColumns

    /// <summary>
    /// Represents the TypedTable's DataColumn for ItineraryID.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn ItineraryIDColumn
    {
      get
      {
        if (this.mItineraryIDColumn != null)
        {
          return this.mItineraryIDColumn;
        }

        this.mItineraryIDColumn = GetColumn("ItineraryID", true);
        return this.mItineraryIDColumn;
      }
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for SadHeaderID.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn SadHeaderIDColumn
    {
      get
      {
        if (this.mSadHeaderIDColumn != null)
        {
          return this.mSadHeaderIDColumn;
        }

        this.mSadHeaderIDColumn = GetColumn("SadHeaderID", true);
        return this.mSadHeaderIDColumn;
      }
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for CountryID.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn CountryIDColumn
    {
      get
      {
        if (this.mCountryIDColumn != null)
        {
          return this.mCountryIDColumn;
        }

        this.mCountryIDColumn = GetColumn("CountryID", true);
        return this.mCountryIDColumn;
      }
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for ItineraryNumber.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn ItineraryNumberColumn
    {
      get
      {
        if (this.mItineraryNumberColumn != null)
        {
          return this.mItineraryNumberColumn;
        }

        this.mItineraryNumberColumn = GetColumn("ItineraryNumber", true);
        return this.mItineraryNumberColumn;
      }
    }

    /// <summary>
    /// Represents the TypedTable's DataColumn for RowVersion.
    /// </summary>
    /// <remarks>
    /// This code is generated. Any changes made to this method will be lost
    /// if it is regenerated.
    /// </remarks>
    public DataColumn RowVersionColumn
    {
      get
      {
        if (this.mRowVersionColumn != null)
        {
          return this.mRowVersionColumn;
        }

        this.mRowVersionColumn = GetColumn("RowVersion", true);
        return this.mRowVersionColumn;
      }
    }

    #endregion

    /// <summary>
    /// This method is used to create the table mapping info.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo()
    {
      string concurrencyColumnName = @"RowVersion";
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this) { SourceOwnerName = "Declaration" , SourceTableName = "Itinerary" };
      mappingInfo.ConcurrencyColumnName = concurrencyColumnName;

      mappingInfo.SourceColumnNames = "*";

      DataColumnMappingCollection columnMappings = mappingInfo.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add(@"ItineraryID", @"ItineraryID");
      columnMappings.Add(@"SadHeaderID", @"SadHeaderID");
      columnMappings.Add(@"CountryID", @"CountryID");
      columnMappings.Add(@"ItineraryNumber", @"ItineraryNumber");
      columnMappings.Add(@"RowVersion", @"RowVersion");

      return mappingInfo;
    }

    /// <summary>
    /// This method is used to update table mapping info.
    /// </summary>
    protected override void UpdateTableMappingInfo()
    {
      base.UpdateTableMappingInfo();
    }
    #region Column Captions

    /// <summary>
    /// This method is used once after table initialization to set column captions.
    /// </summary>
    public override void InitColumnProperties()
    {
      base.InitColumnProperties();
      this.ItineraryIDColumn.Caption = "ItineraryID";
      this.SadHeaderIDColumn.Caption = "SadHeaderID";
      this.CountryIDColumn.Caption = "CountryID";
      this.ItineraryNumberColumn.Caption = "ItineraryNumber";
      this.RowVersionColumn.Caption = "RowVersion";
    }
    #endregion
  }
}
