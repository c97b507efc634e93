/*
 * Typed DataTable that creates SadErrorResponse rows, exposes ten columns through lazily cached
 * DataColumn properties and maps them one-to-one onto the SadErrorResponse source table under
 * owner Declaration. Column objects are looked up by name on first read and kept in private
 * fields. CreateTableMappingInfo builds the mapping, and UpdateTableMappingInfo then adds the
 * expression RowVersion+1 as the update entry for RowVersion. InitColumnProperties sets each
 * column's caption to its name after the base initialisation.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using FensaFen.Util;
  using System;
  using System.Data;
  using System.Runtime.Serialization;
  using global::System.Xml.Schema;
  using global::System.Xml;

  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;

  [System.Serializable()]
  [FensaFen.Util.BindingBrowsableAttribute(false)]
  public class SadErrorResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    /// <summary>
    /// One cache field per column, null until the matching property is first read.
    /// </summary>
    private DataColumn mSadErrorResponseIDColumn;
    private DataColumn mSadResponseIDColumn;
    private DataColumn mElementNumberColumn;
    private DataColumn mComponentNumberColumn;
    private DataColumn mSegmentTagColumn;
    private DataColumn mSegmentNumberColumn;
    private DataColumn mItemNumberColumn;
    private DataColumn mErrorCodeColumn;
    private DataColumn mErrorTextColumn;
    private DataColumn mRowVersionColumn;

    public SadErrorResponseDataTable() {}

    protected SadErrorResponseDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) {}

    /// <summary>
    /// Makes every row this table creates a SadErrorResponse, whose public constructor takes the
    /// builder.
    /// </summary>
    protected override DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) {
      return new SadErrorResponse(pRowBuilder);
    }

    /// <summary>
    /// Reports the same type NewRowFromBuilder creates; the two must stay in step.
    /// </summary>
    protected override Type GetRowType() {
      return typeof(SadErrorResponse);
    }

    #region Properties

    /// <summary>
    /// Same constant key name as SadAcceptanceResponseTaxlineResponseDataTable returns.
    /// </summary>
    public override string DataSourceKeyName {
      get {
        return "default";
      }
    }

    #region SadErrorResponseIDColumn
    /// <summary>
    /// Each column property below resolves its column by name through base.GetColumn on first read
    /// and returns the cached field after; if the lookup yields null, the field stays null and the
    /// lookup repeats on the next read.
    /// </summary>
    public DataColumn SadErrorResponseIDColumn {
      get {
        if ((this.mSadErrorResponseIDColumn != null)) {
          return this.mSadErrorResponseIDColumn;
        }
        this.mSadErrorResponseIDColumn = base.GetColumn("SadErrorResponseID", true);
        return this.mSadErrorResponseIDColumn;
      }
    }
    #endregion

    #region SadResponseIDColumn
    public DataColumn SadResponseIDColumn {
      get {
        if ((this.mSadResponseIDColumn != null)) {
          return this.mSadResponseIDColumn;
        }
        this.mSadResponseIDColumn = base.GetColumn("SadResponseID", true);
        return this.mSadResponseIDColumn;
      }
    }
    #endregion

    #region ElementNumberColumn
    public DataColumn ElementNumberColumn {
      get {
        if ((this.mElementNumberColumn != null)) {
          return this.mElementNumberColumn;
        }
        this.mElementNumberColumn = base.GetColumn("ElementNumber", true);
        return this.mElementNumberColumn;
      }
    }
    #endregion

    #region ComponentNumberColumn
    public DataColumn ComponentNumberColumn {
      get {
        if ((this.mComponentNumberColumn != null)) {
          return this.mComponentNumberColumn;
        }
        this.mComponentNumberColumn = base.GetColumn("ComponentNumber", true);
        return this.mComponentNumberColumn;
      }
    }
    #endregion

    #region SegmentTagColumn
    public DataColumn SegmentTagColumn {
      get {
        if ((this.mSegmentTagColumn != null)) {
          return this.mSegmentTagColumn;
        }
        this.mSegmentTagColumn = base.GetColumn("SegmentTag", true);
        return this.mSegmentTagColumn;
      }
    }
    #endregion

    #region SegmentNumberColumn
    public DataColumn SegmentNumberColumn {
      get {
        if ((this.mSegmentNumberColumn != null)) {
          return this.mSegmentNumberColumn;
        }
        this.mSegmentNumberColumn = base.GetColumn("SegmentNumber", true);
        return this.mSegmentNumberColumn;
      }
    }
    #endregion

    #region ItemNumberColumn
    public DataColumn ItemNumberColumn {
      get {
        if ((this.mItemNumberColumn != null)) {
          return this.mItemNumberColumn;
        }
        this.mItemNumberColumn = base.GetColumn("ItemNumber", true);
        return this.mItemNumberColumn;
      }
    }
    #endregion

    #region ErrorCodeColumn
    public DataColumn ErrorCodeColumn {
      get {
        if ((this.mErrorCodeColumn != null)) {
          return this.mErrorCodeColumn;
        }
        this.mErrorCodeColumn = base.GetColumn("ErrorCode", true);
        return this.mErrorCodeColumn;
      }
    }
    #endregion

    #region ErrorTextColumn
    public DataColumn ErrorTextColumn {
      get {
        if ((this.mErrorTextColumn != null)) {
          return this.mErrorTextColumn;
        }
        this.mErrorTextColumn = base.GetColumn("ErrorText", true);
        return this.mErrorTextColumn;
      }
    }
    #endregion

    #region RowVersionColumn
    /// <summary>
    /// The RowVersion column, also named in UpdateTableMappingInfo's update entry.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        if ((this.mRowVersionColumn != null)) {
          return this.mRowVersionColumn;
        }
        this.mRowVersionColumn = base.GetColumn("RowVersion", true);
        return this.mRowVersionColumn;
      }
    }
    #endregion

    #endregion
    #region Misc
    /// <summary>
    /// Clears the column map before adding, so it ends with exactly the ten identity pairs below,
    /// RowVersion included.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo mappingInfo = new RdbTableMappingInfo(this);
      mappingInfo.SourceOwnerName = "Declaration";
      mappingInfo.SourceTableName = "SadErrorResponse";
      mappingInfo.ConcurrencyColumnName = "";
      mappingInfo.SourceColumnNames = "*";
      System.Data.Common.DataColumnMappingCollection columnMap = mappingInfo.TableMapping.ColumnMappings;
      columnMap.Clear();
      columnMap.Add("SadErrorResponseID", "SadErrorResponseID");
      columnMap.Add("SadResponseID", "SadResponseID");
      columnMap.Add("ElementNumber", "ElementNumber");
      columnMap.Add("ComponentNumber", "ComponentNumber");
      columnMap.Add("SegmentTag", "SegmentTag");
      columnMap.Add("SegmentNumber", "SegmentNumber");
      columnMap.Add("ItemNumber", "ItemNumber");
      columnMap.Add("ErrorCode", "ErrorCode");
      columnMap.Add("ErrorText", "ErrorText");
      columnMap.Add("RowVersion", "RowVersion");
      return mappingInfo;
    }

    /// <summary>
    /// Runs the base update first so the RowVersion entry set next cannot be replaced by it during
    /// this call.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      // Stores the expression text RowVersion+1, an expression over the column itself, as the
      // RowVersion entry of the base ColumnUpdateMap;
      // SadAcceptanceResponseTaxlineResponseDataTable adds no such entry.
      base.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }

    /// <summary>
    /// Base first, then a caption equal to each column's name; reading the ten properties here also
    /// fills all ten cache fields unless a lookup returns null.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      this.SadErrorResponseIDColumn.Caption = "SadErrorResponseID";
      this.SadResponseIDColumn.Caption = "SadResponseID";
      this.ElementNumberColumn.Caption = "ElementNumber";
      this.ComponentNumberColumn.Caption = "ComponentNumber";
      this.SegmentTagColumn.Caption = "SegmentTag";
      this.SegmentNumberColumn.Caption = "SegmentNumber";
      this.ItemNumberColumn.Caption = "ItemNumber";
      this.ErrorCodeColumn.Caption = "ErrorCode";
      this.ErrorTextColumn.Caption = "ErrorText";
      this.RowVersionColumn.Caption = "RowVersion";
    }
    #endregion
  }
}
