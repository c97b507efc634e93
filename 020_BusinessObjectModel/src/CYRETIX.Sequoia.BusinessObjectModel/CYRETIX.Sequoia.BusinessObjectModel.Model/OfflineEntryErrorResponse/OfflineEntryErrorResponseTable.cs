/*
 * DataTable for error-response rows. It creates OfflineEntryErrorResponse rows, maps the three
 * same-named columns of the OfflineEntryErrorResponse table owned by Declaration, caches each
 * DataColumn lookup lazily and sets the captions. OfflineEntryErrorResponseDataRow reaches these
 * columns through its TypedTable cast, so the names given to GetColumn match the EntityColumn
 * names defined there.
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
  /// Generic entity class backed by the OfflineEntryErrorResponse table.
  /// </summary>
  [Serializable]
  [Browsable(false)]
  public class OfflineEntryErrorResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
  
    #region Column fields
    /// <summary>
    /// Lazy caches, null until the matching property is first read; the deserialization constructor
    /// leaves them null as well.
    /// </summary>
    private DataColumn mOfflineEntryErrorResponseIDColumn;
    private DataColumn mOfflineEntryResponseIDColumn;
    private DataColumn mErrorTextColumn;
    #endregion Column fields

    #region .ctors
    
    /// <summary>
    /// Creates an <see cref="OfflineEntryErrorResponseDataTable"/> instance.
    /// </summary>
	public OfflineEntryErrorResponseDataTable() {
    }
  
  
		/// <summary>
		/// Deserialization constructor
		/// </summary>
    protected OfflineEntryErrorResponseDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }
    
    #endregion .ctor
    
    #region Overrides

    /// <summary>
    /// Each row DataTable builds becomes an OfflineEntryErrorResponse. This must agree with
    /// GetRowType below.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new OfflineEntryErrorResponse(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(OfflineEntryErrorResponse);
    }

    public override string DataSourceKeyName {
      get { return "default"; }
    }
    
    #endregion Overrides

    #region Public Properties

    

    /// <summary>
    /// Gets the <see cref="DataColumn" /> corresponding to the database column OfflineEntryErrorResponse.OfflineEntryErrorResponseID.
    /// </summary>
    public DataColumn OfflineEntryErrorResponseIDColumn {
      // If the field is null, GetColumn(name, true) fills it; later reads return the cached
      // column. A null lookup result would be retried on the next access. The other two properties
      // follow the same form.
      get { return mOfflineEntryErrorResponseIDColumn != null ? mOfflineEntryErrorResponseIDColumn : mOfflineEntryErrorResponseIDColumn = GetColumn("OfflineEntryErrorResponseID", true); }
    }

    /// <summary>
    /// Gets the <see cref="DataColumn" /> corresponding to the database column OfflineEntryErrorResponse.OfflineEntryResponseID.
    /// </summary>
    public DataColumn OfflineEntryResponseIDColumn {
      get { return mOfflineEntryResponseIDColumn != null ? mOfflineEntryResponseIDColumn : mOfflineEntryResponseIDColumn = GetColumn("OfflineEntryResponseID", true); }
    }

    /// <summary>
    /// Gets the <see cref="DataColumn" /> corresponding to the database column OfflineEntryErrorResponse.ErrorText.
    /// </summary>
    public DataColumn ErrorTextColumn {
      get { return mErrorTextColumn != null ? mErrorTextColumn : mErrorTextColumn = GetColumn("ErrorText", true); }
    }
    #endregion Public Properties
    
    #region Table Mapping
    
    /// <summary>
    /// Starts from a new RdbTableMappingInfo, selects all columns of the Declaration-owned source
    /// table with no concurrency column name, then clears the column mappings before adding the
    /// three identity mappings.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var mapping = new RdbTableMappingInfo(this);
      mapping.SourceOwnerName = "Declaration";
      mapping.SourceTableName = "OfflineEntryErrorResponse";
      mapping.ConcurrencyColumnName = "";
      mapping.SourceColumnNames = "*";
      DataColumnMappingCollection tblColMaps = mapping.TableMapping.ColumnMappings;
      tblColMaps.Clear();
      tblColMaps.Add("OfflineEntryErrorResponseID", "OfflineEntryErrorResponseID");
      tblColMaps.Add("OfflineEntryResponseID", "OfflineEntryResponseID");
      tblColMaps.Add("ErrorText", "ErrorText");
      return mapping;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }
    #endregion Table Mapping


    #region Caption Properties
    /// <summary>
    /// Base setup runs first. Each caption assignment also reads its column property and so fills
    /// that property's cache field.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      OfflineEntryErrorResponseIDColumn.Caption = "OfflineEntryErrorResponseID";
      OfflineEntryResponseIDColumn.Caption = "OfflineEntryResponseID";
      ErrorTextColumn.Caption = "ErrorText";
    }

    #endregion
  }
}
