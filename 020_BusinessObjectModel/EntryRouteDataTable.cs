using System;
using System.Xml.Serialization;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.Common;
using Newtonsoft.Json;
using CYRETIX.Sequoia.BusinessObjectModel;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// This class declares the typed DataTable.
  /// </summary>
  [Serializable()]
  [BindingBrowsable(false)]
  public class EntryRouteDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    private DataColumn mEntryRouteIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mDescriptionColumn;

    /// <summary>
    /// Initializes a new instance of EntryRouteDataTable class.
    /// </summary>
    public EntryRouteDataTable() : base() {
    }

    /// <summary>
    /// Initializes a new instance of EntryRouteDataTable class.
    /// </summary>
    /// <param name="pInfo">A SerializationInfo object contains the information required to serialize the new EntryRouteDataTable instance.</param>
    /// <param name="pContext">A StreamingContext object contains the source and destination of the serialized stream associated with the new EntryRouteDataTable instance.</param>
    protected EntryRouteDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {
    }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new EntryRoute(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(EntryRoute);
    }

    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="EntryRoute.EntryRouteID"/> property.
    /// </summary>
    public DataColumn EntryRouteIDColumn {
      get {
        if (mEntryRouteIDColumn != null) return mEntryRouteIDColumn;
        mEntryRouteIDColumn = GetColumn("EntryRouteID", true);
        return mEntryRouteIDColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="EntryRoute.Code"/> property.
    /// </summary>
    public DataColumn CodeColumn {
      get {
        if (mCodeColumn != null) return mCodeColumn;
        mCodeColumn = GetColumn("Code", true);
        return mCodeColumn;
      }
    }

    /// <summary>
    /// Gets the typed mapping for the <see cref="EntryRoute.Description"/> property.
    /// </summary>
    public DataColumn DescriptionColumn {
      get {
        if (mDescriptionColumn != null) return mDescriptionColumn;
        mDescriptionColumn = GetColumn("Description", true);
        return mDescriptionColumn;
      }
    }

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "EntryRoute";
      info.ConcurrencyColumnName = "";
      info.SourceColumnNames = "*";
      System.Data.Common.DataColumnMappingCollection columnMappings = info.TableMapping.ColumnMappings;
      columnMappings.Clear();
      columnMappings.Add("EntryRouteID", "EntryRouteID");
      columnMappings.Add("Code", "Code");
      columnMappings.Add("Description", "Description");
      return info;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      base.InitColumnProperties();
      EntryRouteIDColumn.Caption = "EntryRouteID";
      CodeColumn.Caption = "Code";
      DescriptionColumn.Caption = "Description";
    }
  }
}
