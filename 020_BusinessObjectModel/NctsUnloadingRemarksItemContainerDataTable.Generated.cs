/*
 * Typed table for container rows, mapped to the Ncts.NctsUnloadingRemarksItemContainer source
 * table. Every row it creates is an NctsUnloadingRemarksItemContainer, and the row class relies on
 * this when it casts its Table. Each column object is looked up by name on first use and kept in a
 * private field. The mapping and caption setup both go through those cached accessors.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.Runtime.Serialization;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  /// <summary>
  /// strongly typed DataTable for the EntityModel entity type 'NctsUnloadingRemarksItemContainer'.
  /// </summary>
  // Disable the warning about XML comments missing for public types.
  #pragma warning disable 1591
  [FensaFen.Util.BindingBrowsable(false)]
  [Serializable]
  public class NctsUnloadingRemarksItemContainerDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Cached DataColumn objects, null until the matching property first resolves them.
    /// </summary>
    private System.Data.DataColumn mNctsUnloadingRemarksItemContainerIDColumn;
    private System.Data.DataColumn mNctsUnloadingRemarksItemIDColumn;
    private System.Data.DataColumn mContainerNumberColumn;
 
    public NctsUnloadingRemarksItemContainerDataTable() {}

    /// <summary>
    /// Deserialization constructor for the Serializable table; it only hands over to the base
    /// class.
    /// </summary>
    protected NctsUnloadingRemarksItemContainerDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base(info, context) {}

    protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
      // Every row built here is of the sealed container type, which is what makes the cast in the
      // row's TypedTable succeed.
      return new NctsUnloadingRemarksItemContainer(builder);
    }

    protected override System.Type GetRowType() {
      return typeof(NctsUnloadingRemarksItemContainer);
    }
 
    /// <summary>
    /// Gets the name of the 'DataSource' that this DataTable should get its data from.
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }
    public DataColumn NctsUnloadingRemarksItemContainerIDColumn {
      get {
        // Cached after the first lookup; if GetColumn returns null, the field stays null and the
        // next call looks the column up again.
        if (mNctsUnloadingRemarksItemContainerIDColumn != null) {
          return mNctsUnloadingRemarksItemContainerIDColumn;
        }
        mNctsUnloadingRemarksItemContainerIDColumn = GetColumn("NctsUnloadingRemarksItemContainerID", true);
        return mNctsUnloadingRemarksItemContainerIDColumn;
      }
    }
    public DataColumn NctsUnloadingRemarksItemIDColumn {
      get {
        if (mNctsUnloadingRemarksItemIDColumn != null) {
          return mNctsUnloadingRemarksItemIDColumn;
        }
        mNctsUnloadingRemarksItemIDColumn = GetColumn("NctsUnloadingRemarksItemID", true);
        return mNctsUnloadingRemarksItemIDColumn;
      }
    }
    public DataColumn ContainerNumberColumn {
      get {
        if (mContainerNumberColumn != null) {
          return mContainerNumberColumn;
        }
        mContainerNumberColumn = GetColumn("ContainerNumber", true);
        return mContainerNumberColumn;
      }
    }
    protected override TableMappingInfo CreateTableMappingInfo() {

      var tableInfo = new RdbTableMappingInfo(this);      
      tableInfo.SourceOwnerName = "Ncts";
      tableInfo.SourceTableName = "NctsUnloadingRemarksItemContainer";
      tableInfo.ConcurrencyColumnName = "";
      // Owner and table name together give Ncts.NctsUnloadingRemarksItemContainer as the source,
      // and "*" requests all of its columns; only the three below are mapped.
      tableInfo.SourceColumnNames      = "*";
      
      var columnMappings = tableInfo.TableMapping.ColumnMappings;
      // Cleared before adding, so the collection holds exactly these three mappings, each to a
      // source column of the same name.
      columnMappings.Clear();
      columnMappings.Add("NctsUnloadingRemarksItemContainerID", "NctsUnloadingRemarksItemContainerID");
      columnMappings.Add("NctsUnloadingRemarksItemID", "NctsUnloadingRemarksItemID");
      columnMappings.Add("ContainerNumber", "ContainerNumber");
      return tableInfo;
    }
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    public override void InitColumnProperties() {
      // Base setup runs first; reading each column property here also fills its cache field, and
      // each caption is set to the plain column name.
      base.InitColumnProperties();
      NctsUnloadingRemarksItemContainerIDColumn.Caption = "NctsUnloadingRemarksItemContainerID";
      NctsUnloadingRemarksItemIDColumn.Caption = "NctsUnloadingRemarksItemID";
      ContainerNumberColumn.Caption = "ContainerNumber";
    }
  }
  #pragma warning restore 1591
}
