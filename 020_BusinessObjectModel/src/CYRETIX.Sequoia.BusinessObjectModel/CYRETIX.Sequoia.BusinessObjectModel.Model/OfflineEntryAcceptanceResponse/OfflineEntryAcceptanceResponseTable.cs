/*
 * DataTable for acceptance-response rows. It creates OfflineEntryAcceptanceResponse rows for new
 * rows, maps the seven same-named columns of the OfflineEntryAcceptanceResponse table owned by
 * Declaration, and sets their captions. Each DataColumn is looked up by name on first access and
 * cached in a private field. OfflineEntryAcceptanceResponseDataRow reaches every column through
 * these properties via its TypedTable cast. The names passed to GetColumn, the column mappings and
 * the captions use the same strings as the EntityColumn definitions in that row class.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Generic entity class backed by the OfflineEntryAcceptanceResponse table.
  /// </summary>
  [Serializable]
  [Browsable(false)]
  public class OfflineEntryAcceptanceResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
  
    #region Column fields
    /// <summary>
    /// Lazy caches for the seven columns, null until the matching property is first read. The
    /// deserialization constructor does not set them, so they also start null after deserializing.
    /// </summary>
    private DataColumn mOfflineEntryAcceptanceResponseIDColumn;
    private DataColumn mOfflineEntryResponseIDColumn;
    private DataColumn mRecordsTotalColumn;
    private DataColumn mRecordsAcceptedColumn;
    private DataColumn mRecordsRejectedColumn;
    private DataColumn mDeclarationReferenceColumn;
    private DataColumn mDateTimeAcceptedColumn;
    #endregion Column fields

    #region .ctors
    
    /// <summary>
    /// Creates an <see cref="OfflineEntryAcceptanceResponseDataTable"/> instance.
    /// </summary>
	public OfflineEntryAcceptanceResponseDataTable() {
    }
  
  
		/// <summary>
		/// Deserialization constructor
		/// </summary>
    protected OfflineEntryAcceptanceResponseDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }
    
    #endregion .ctor
    
    #region Overrides

    /// <summary>
    /// Row factory used by DataTable when it builds a row. It is paired with GetRowType, and both
    /// must name the same class.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new OfflineEntryAcceptanceResponse(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(OfflineEntryAcceptanceResponse);
    }

    /// <summary>
    /// Selects the data source by key; the same key is returned by the other tables in this model.
    /// </summary>
    public override string DataSourceKeyName {
      get { return "default"; }
    }
    
    #endregion Overrides

    #region Public Properties

    

    /// <summary>
    /// Gets the <see cref="DataColumn" /> corresponding to the database column OfflineEntryAcceptanceResponse.OfflineEntryAcceptanceResponseID.
    /// </summary>
    public DataColumn OfflineEntryAcceptanceResponseIDColumn {
      // If the field is null, GetColumn(name, true) is called and its result is stored and
      // returned; later reads return the field. A null result would leave the field null and
      // repeat the lookup. The properties below follow the same form.
      get { return mOfflineEntryAcceptanceResponseIDColumn != null ? mOfflineEntryAcceptanceResponseIDColumn : mOfflineEntryAcceptanceResponseIDColumn = GetColumn("OfflineEntryAcceptanceResponseID", true); }
    }

    /// <summary>
    /// Gets the <see cref="DataColumn" /> corresponding to the database column OfflineEntryAcceptanceResponse.OfflineEntryResponseID.
    /// </summary>
    public DataColumn OfflineEntryResponseIDColumn {
      get { return mOfflineEntryResponseIDColumn != null ? mOfflineEntryResponseIDColumn : mOfflineEntryResponseIDColumn = GetColumn("OfflineEntryResponseID", true); }
    }

    /// <summary>
    /// Gets the <see cref="DataColumn" /> corresponding to the database column OfflineEntryAcceptanceResponse.RecordsTotal.
    /// </summary>
    public DataColumn RecordsTotalColumn {
      get { return mRecordsTotalColumn != null ? mRecordsTotalColumn : mRecordsTotalColumn = GetColumn("RecordsTotal", true); }
    }

    /// <summary>
    /// Gets the <see cref="DataColumn" /> corresponding to the database column OfflineEntryAcceptanceResponse.RecordsAccepted.
    /// </summary>
    public DataColumn RecordsAcceptedColumn {
      get { return mRecordsAcceptedColumn != null ? mRecordsAcceptedColumn : mRecordsAcceptedColumn = GetColumn("RecordsAccepted", true); }
    }

    /// <summary>
    /// Gets the <see cref="DataColumn" /> corresponding to the database column OfflineEntryAcceptanceResponse.RecordsRejected.
    /// </summary>
    public DataColumn RecordsRejectedColumn {
      get { return mRecordsRejectedColumn != null ? mRecordsRejectedColumn : mRecordsRejectedColumn = GetColumn("RecordsRejected", true); }
    }

    /// <summary>
    /// Gets the <see cref="DataColumn" /> corresponding to the database column OfflineEntryAcceptanceResponse.DeclarationReference.
    /// </summary>
    public DataColumn DeclarationReferenceColumn {
      get { return mDeclarationReferenceColumn != null ? mDeclarationReferenceColumn : mDeclarationReferenceColumn = GetColumn("DeclarationReference", true); }
    }

    /// <summary>
    /// Gets the <see cref="DataColumn" /> corresponding to the database column OfflineEntryAcceptanceResponse.DateTimeAccepted.
    /// </summary>
    public DataColumn DateTimeAcceptedColumn {
      get { return mDateTimeAcceptedColumn != null ? mDateTimeAcceptedColumn : mDateTimeAcceptedColumn = GetColumn("DateTimeAccepted", true); }
    }
    #endregion Public Properties
    
    #region Table Mapping
    
    /// <summary>
    /// Builds a fresh mapping: source owner and table, all source columns, and an empty concurrency
    /// column name. The column mapping list is cleared before the seven identity mappings are
    /// added. Example: source column RecordsTotal maps to the DataColumn RecordsTotal, which is the
    /// name RecordsTotalColumn looks up.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var mapping = new RdbTableMappingInfo(this);
      mapping.SourceOwnerName = "Declaration";
      mapping.SourceTableName = "OfflineEntryAcceptanceResponse";
      mapping.ConcurrencyColumnName = "";
      mapping.SourceColumnNames = "*";
      DataColumnMappingCollection tblColMaps = mapping.TableMapping.ColumnMappings;
      tblColMaps.Clear();
      tblColMaps.Add("OfflineEntryAcceptanceResponseID", "OfflineEntryAcceptanceResponseID");
      tblColMaps.Add("OfflineEntryResponseID", "OfflineEntryResponseID");
      tblColMaps.Add("RecordsTotal", "RecordsTotal");
      tblColMaps.Add("RecordsAccepted", "RecordsAccepted");
      tblColMaps.Add("RecordsRejected", "RecordsRejected");
      tblColMaps.Add("DeclarationReference", "DeclarationReference");
      tblColMaps.Add("DateTimeAccepted", "DateTimeAccepted");
      return mapping;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    #endregion Table Mapping


    #region Caption Properties
    /// <summary>
    /// Calls the base first, then sets each caption to the column name. Reading each property here
    /// also fills its cache field, so once GetColumn has found them, every later access in this
    /// table is served from the cache.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      OfflineEntryAcceptanceResponseIDColumn.Caption = "OfflineEntryAcceptanceResponseID";
      OfflineEntryResponseIDColumn.Caption = "OfflineEntryResponseID";
      RecordsTotalColumn.Caption = "RecordsTotal";
      RecordsAcceptedColumn.Caption = "RecordsAccepted";
      RecordsRejectedColumn.Caption = "RecordsRejected";
      DeclarationReferenceColumn.Caption = "DeclarationReference";
      DateTimeAcceptedColumn.Caption = "DateTimeAccepted";
    }

    #endregion
  }
}
