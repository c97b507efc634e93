namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>
  /// Represents the <c>ConsolidationType</c> database table.
  /// </summary>    
  [Serializable]
  [BindingBrowsable(false)]
  public class ConsolidationTypeDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Initializes a new instance of the <see cref="ConsolidationTypeDataTable"/> class.
    /// </summary>
    public ConsolidationTypeDataTable() : base() {}

    /// <summary>
    /// Initializes a new instance of the <see cref="ConsolidationTypeDataTable"/> class with serialized properties.
    /// </summary>
    /// <param name="pInfo">Serialized object properties.</param>
    /// <param name="pContext">Context of the serialization.</param>
    protected ConsolidationTypeDataTable(SerializationInfo pInfo, StreamingContext pContext)
        : base(pInfo, pContext) {}

    /// <summary>
    /// Creates a new row instance from a DataRowBuilder without adding it to the RowCollection. 
    /// </summary>
    /// <param name="pRowBuilder">An implementation of a <c>DataRowBuilder</c>.</param>
    /// <returns>A new row instance.</returns>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new ConsolidationType(pRowBuilder);
    }

    /// <summary>
    /// Returns the Type of Entity contained in this EntityTable.
    /// </summary>
    /// <returns>Type</returns>
    protected override System.Type GetRowType() {
      return typeof(ConsolidationType);
    }

    /// <summary>
    /// Get associated data source name.
    /// </summary>
    /// <returns>Data source name.</returns>
    public override string DataSourceKeyName {
      get { return "default"; }
    }

    #region IRdbTable implementation

    private DataColumn mConsolidationTypeIDColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>ConsolidationTypeID</c> value for a row of data.
    /// </summary>
    public DataColumn ConsolidationTypeIDColumn {
      get {
        if (mConsolidationTypeIDColumn != null)
          return mConsolidationTypeIDColumn;
        mConsolidationTypeIDColumn = GetColumn("ConsolidationTypeID", true);
        return mConsolidationTypeIDColumn;
      }
    }

    private DataColumn mDescriptionColumn;

    /// <summary>
    /// Gets the <see cref="DataColumn"/> which stores the <c>Description</c> value for a row of data.
    /// </summary>
    public DataColumn DescriptionColumn {
      get {
        if (mDescriptionColumn != null)
          return mDescriptionColumn;
        mDescriptionColumn = GetColumn("Description", true);
        return mDescriptionColumn;
      }
    }
    #endregion

    /// <summary>
    /// Creates the <c>RdbTableMappingInfo</c> for this <c>EntityTable</c>.
    /// </summary>
    /// <returns>Populated <see cref="RdbTableMappingInfo"/> instance.</returns>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var rdbTableMappingInfo = new RdbTableMappingInfo(this) {
          SourceOwnerName = "Consolidation"
        , SourceTableName = "ConsolidationType"
      };
      rdbTableMappingInfo.ConcurrencyColumnName = "";
      rdbTableMappingInfo.SourceColumnNames = "*";
      var columnMappings = rdbTableMappingInfo.TableMapping.ColumnMappings;
      columnMappings.Clear();

      #region Column mappings
      columnMappings.Add("ConsolidationTypeID", "ConsolidationTypeID");
      columnMappings.Add("Description", "Description");
      #endregion

      return rdbTableMappingInfo;
    }

    /// <summary>
    /// Updates the <c>RdbTableMappingInfo</c> for the table.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Initializes column properties like Captions.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      ConsolidationTypeIDColumn.Caption = "ConsolidationTypeID";
      DescriptionColumn.Caption = "Description";
    }

  }
}
