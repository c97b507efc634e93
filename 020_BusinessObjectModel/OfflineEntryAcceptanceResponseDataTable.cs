/*
 * Typed DataTable for OfflineEntryAcceptanceResponse rows, mapped to the
 * OfflineEntryAcceptanceResponse table under the Declaration owner in the default data source.
 * Rows it builds are OfflineEntryAcceptanceResponse objects, the column properties fetch and cache
 * their DataColumn on first use, and the mapping and caption setup list the same eight column
 * names, so a column added or renamed must change in each of these places.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
  /// <summary>
  /// A DataTable implementation for OfflineEntryAcceptanceResponse.
  /// </summary>
  [BindingBrowsable(false)]
  [Serializable]
  public class OfflineEntryAcceptanceResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable
  {
    /// <summary>
    /// Cache fields, each null until its column property is first read and then kept for later
    /// reads.
    /// </summary>
    private DataColumn mOfflineEntryAcceptanceResponseIDColumn;
    private DataColumn mOfflineEntryResponseIDColumn;
    private DataColumn mIcsCodeIDColumn;
    private DataColumn mEntryRouteIDColumn;
    private DataColumn mStatusOfExportEntryIDColumn;
    private DataColumn mShedIdentityColumn;
    private DataColumn mGoodsLocationColumn;
    private DataColumn mAssociatedMucrColumn;

    #region Class Constructors and Finalizers

    public OfflineEntryAcceptanceResponseDataTable() : base()
    { }

    /// <summary>
    /// Constructor used when the table is deserialized, since the class is marked Serializable; it
    /// passes the data to the base.
    /// </summary>
    protected OfflineEntryAcceptanceResponseDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext)
    { }

    /// <summary>
    /// Makes each new row a typed OfflineEntryAcceptanceResponse, which is why that class keeps a
    /// public DataRowBuilder constructor; GetRowType must name the same type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder)
    {
      return new OfflineEntryAcceptanceResponse(pRowBuilder);
    }

    protected override Type GetRowType()
    {
      return typeof(OfflineEntryAcceptanceResponse);
    }

    #endregion Class Constructors and Finalizers

    #region Public Methods, Functions and Properties
    public override string DataSourceKeyName
    {
      get { return "default"; }
    }

    /// <summary>
    /// Example of the caching pattern: the first read calls GetColumn with
    /// "OfflineEntryAcceptanceResponseID" and stores the result, and later reads return the stored
    /// column without another lookup. The other seven properties work the same way.
    /// </summary>
    public DataColumn OfflineEntryAcceptanceResponseIDColumn
    {
      get
      {
        if (this.mOfflineEntryAcceptanceResponseIDColumn != null) return this.mOfflineEntryAcceptanceResponseIDColumn;
        this.mOfflineEntryAcceptanceResponseIDColumn = base.GetColumn("OfflineEntryAcceptanceResponseID", true);
        return this.mOfflineEntryAcceptanceResponseIDColumn;
      }
    }

    public DataColumn OfflineEntryResponseIDColumn
    {
      get
      {
        if (this.mOfflineEntryResponseIDColumn != null) return this.mOfflineEntryResponseIDColumn;
        this.mOfflineEntryResponseIDColumn = base.GetColumn("OfflineEntryResponseID", true);
        return this.mOfflineEntryResponseIDColumn;
      }
    }

    public DataColumn IcsCodeIDColumn
    {
      get
      {
        if (this.mIcsCodeIDColumn != null) return this.mIcsCodeIDColumn;
        this.mIcsCodeIDColumn = base.GetColumn("IcsCodeID", true);
        return this.mIcsCodeIDColumn;
      }
    }

    public DataColumn EntryRouteIDColumn
    {
      get
      {
        if (this.mEntryRouteIDColumn != null) return this.mEntryRouteIDColumn;
        this.mEntryRouteIDColumn = base.GetColumn("EntryRouteID", true);
        return this.mEntryRouteIDColumn;
      }
    }

    public DataColumn StatusOfExportEntryIDColumn
    {
      get
      {
        if (this.mStatusOfExportEntryIDColumn != null) return this.mStatusOfExportEntryIDColumn;
        this.mStatusOfExportEntryIDColumn = base.GetColumn("StatusOfExportEntryID", true);
        return this.mStatusOfExportEntryIDColumn;
      }
    }

    public DataColumn ShedIdentityColumn
    {
      get
      {
        if (this.mShedIdentityColumn != null) return this.mShedIdentityColumn;
        this.mShedIdentityColumn = base.GetColumn("ShedIdentity", true);
        return this.mShedIdentityColumn;
      }
    }

    public DataColumn GoodsLocationColumn
    {
      get
      {
        if (this.mGoodsLocationColumn != null) return this.mGoodsLocationColumn;
        this.mGoodsLocationColumn = base.GetColumn("GoodsLocation", true);
        return this.mGoodsLocationColumn;
      }
    }

    public DataColumn AssociatedMucrColumn
    {
      get
      {
        if (this.mAssociatedMucrColumn != null) return this.mAssociatedMucrColumn;
        this.mAssociatedMucrColumn = base.GetColumn("AssociatedMucr", true);
        return this.mAssociatedMucrColumn;
      }
    }

    /// <summary>
    /// Builds the mapping from the source table to this DataTable: the existing column mappings are
    /// cleared first so only the eight listed pairs remain, and each maps a source column to the
    /// data column of the same name.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo()
    {
      var mapping = new RdbTableMappingInfo(this);
      mapping.SourceOwnerName = "Declaration";
      mapping.SourceTableName = "OfflineEntryAcceptanceResponse";
      mapping.ConcurrencyColumnName = "";
      mapping.SourceColumnNames = "*";
      System.Data.Common.DataColumnMappingCollection columnMappings = mapping.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("OfflineEntryAcceptanceResponseID", "OfflineEntryAcceptanceResponseID");
      columnMappings.Add("OfflineEntryResponseID", "OfflineEntryResponseID");
      columnMappings.Add("IcsCodeID", "IcsCodeID");
      columnMappings.Add("EntryRouteID", "EntryRouteID");
      columnMappings.Add("StatusOfExportEntryID", "StatusOfExportEntryID");
      columnMappings.Add("ShedIdentity", "ShedIdentity");
      columnMappings.Add("GoodsLocation", "GoodsLocation");
      columnMappings.Add("AssociatedMucr", "AssociatedMucr");
      return mapping;
    }

    /// <summary>
    /// Adds no steps of its own beyond the base update.
    /// </summary>
    protected override void UpdateTableMappingInfo()
    {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Runs the base setup first, then sets each caption to its column name; reading the column
    /// properties here also fills their cached fields.
    /// </summary>
    public override void InitColumnProperties()
    {
      base.InitColumnProperties();
      OfflineEntryAcceptanceResponseIDColumn.Caption = "OfflineEntryAcceptanceResponseID";
      OfflineEntryResponseIDColumn.Caption = "OfflineEntryResponseID";
      IcsCodeIDColumn.Caption = "IcsCodeID";
      EntryRouteIDColumn.Caption = "EntryRouteID";
      StatusOfExportEntryIDColumn.Caption = "StatusOfExportEntryID";
      ShedIdentityColumn.Caption = "ShedIdentity";
      GoodsLocationColumn.Caption = "GoodsLocation";
      AssociatedMucrColumn.Caption = "AssociatedMucr";
    }

    #endregion Properties




  }
}
