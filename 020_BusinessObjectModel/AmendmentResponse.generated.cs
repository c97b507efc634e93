/*
 * A typed DataTable for the Declaration.AmendmentResponse source table, whose columns pair
 * previous and current amounts, quantities, integer values and characters, alongside a label,
 * IsHeader and IsItem flags and a RowVersion. It creates AmendmentResponse rows and looks up its
 * thirteen columns lazily, caching each in a field on first read. Its mapping links each column to
 * a source column of the same name and names RowVersion as the concurrency column.
 * UpdateTableMappingInfo then makes each update write RowVersion+1, so the version rises by one
 * per saved change.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;

using System.Xml.XPath;

using FensaFen.Util;
using FensaFen.Persistence;

using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
  #region AmendmentResponseDataTable

  /// <summary>
  /// Represents a strongly typed in-memory cache of AmendmentResponse.
  /// </summary>
  [System.Serializable()]
  [BindingBrowsable(false)]
  public class AmendmentResponseDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    /// <summary>
    /// Cache fields for the column properties below; each stays null until its property is first
    /// read, and stays set after that.
    /// </summary>
    private DataColumn mAmendmentResponseIDColumn;
    private DataColumn mLabelColumn;
    private DataColumn mPreviousAmountColumn;
    private DataColumn mCurrentAmountColumn;
    private DataColumn mPreviousQuantityColumn;
    private DataColumn mCurrentQuantityColumn;
    private DataColumn mPreviousIntegerValueColumn;
    private DataColumn mCurrentIntegerValueColumn;
    private DataColumn mPreviousCharactersColumn;
    private DataColumn mCurrentCharactersColumn;
    private DataColumn mIsHeaderColumn;
    private DataColumn mIsItemColumn;
    private DataColumn mRowVersionColumn;

    #region Constructor(s)

    public AmendmentResponseDataTable() { }
    /// <summary>
    /// Deserialization constructor for the [Serializable] table; it only forwards to the base.
    /// </summary>
    protected AmendmentResponseDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) { }

    #endregion
    #region DataTable Creation

    /// <summary>
    /// The DataTable calls this to build each row, so rows here are always AmendmentResponse
    /// instances.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new AmendmentResponse(pRowBuilder);
    }

    protected override System.Type GetRowType() {
      return typeof(AmendmentResponse);
    }

    /// <summary>
    /// Names the data source key "default" for this table.
    /// </summary>
    public override string DataSourceKeyName { get { return "default"; } }

    #endregion
    #region Columns

    /// <summary>
    /// Gets the column for AmendmentResponseID.
    /// </summary>
    public DataColumn AmendmentResponseIDColumn {
      get {
        // Lookup by name happens once; later reads return the cached column, and the same pattern
        // repeats for each column below.
        if (mAmendmentResponseIDColumn != null) return mAmendmentResponseIDColumn;
        mAmendmentResponseIDColumn = GetColumn("AmendmentResponseID", true);
        return mAmendmentResponseIDColumn;
      }
    }

    /// <summary>
    /// Gets the column for Label.
    /// </summary>
    public DataColumn LabelColumn {
      get {
        if (mLabelColumn != null) return mLabelColumn;
        mLabelColumn = GetColumn("Label", true);
        return mLabelColumn;
      }
    }

    /// <summary>
    /// Gets the column for PreviousAmount.
    /// </summary>
    public DataColumn PreviousAmountColumn {
      get {
        if (mPreviousAmountColumn != null) return mPreviousAmountColumn;
        mPreviousAmountColumn = GetColumn("PreviousAmount", true);
        return mPreviousAmountColumn;
      }
    }

    /// <summary>
    /// Gets the column for CurrentAmount.
    /// </summary>
    public DataColumn CurrentAmountColumn {
      get {
        if (mCurrentAmountColumn != null) return mCurrentAmountColumn;
        mCurrentAmountColumn = GetColumn("CurrentAmount", true);
        return mCurrentAmountColumn;
      }
    }

    /// <summary>
    /// Gets the column for PreviousQuantity.
    /// </summary>
    public DataColumn PreviousQuantityColumn {
      get {
        if (mPreviousQuantityColumn != null) return mPreviousQuantityColumn;
        mPreviousQuantityColumn = GetColumn("PreviousQuantity", true);
        return mPreviousQuantityColumn;
      }
    }

    /// <summary>
    /// Gets the column for CurrentQuantity.
    /// </summary>
    public DataColumn CurrentQuantityColumn {
      get {
        if (mCurrentQuantityColumn != null) return mCurrentQuantityColumn;
        mCurrentQuantityColumn = GetColumn("CurrentQuantity", true);
        return mCurrentQuantityColumn;
      }
    }

    /// <summary>
    /// Gets the column for PreviousIntegerValue.
    /// </summary>
    public DataColumn PreviousIntegerValueColumn {
      get {
        if (mPreviousIntegerValueColumn != null) return mPreviousIntegerValueColumn;
        mPreviousIntegerValueColumn = GetColumn("PreviousIntegerValue", true);
        return mPreviousIntegerValueColumn;
      }
    }

    /// <summary>
    /// Gets the column for CurrentIntegerValue.
    /// </summary>
    public DataColumn CurrentIntegerValueColumn {
      get {
        if (mCurrentIntegerValueColumn != null) return mCurrentIntegerValueColumn;
        mCurrentIntegerValueColumn = GetColumn("CurrentIntegerValue", true);
        return mCurrentIntegerValueColumn;
      }
    }

    /// <summary>
    /// Gets the column for PreviousCharacters.
    /// </summary>
    public DataColumn PreviousCharactersColumn {
      get {
        if (mPreviousCharactersColumn != null) return mPreviousCharactersColumn;
        mPreviousCharactersColumn = GetColumn("PreviousCharacters", true);
        return mPreviousCharactersColumn;
      }
    }

    /// <summary>
    /// Gets the column for CurrentCharacters.
    /// </summary>
    public DataColumn CurrentCharactersColumn {
      get {
        if (mCurrentCharactersColumn != null) return mCurrentCharactersColumn;
        mCurrentCharactersColumn = GetColumn("CurrentCharacters", true);
        return mCurrentCharactersColumn;
      }
    }

    /// <summary>
    /// Gets the column for IsHeader.
    /// </summary>
    public DataColumn IsHeaderColumn {
      get {
        if (mIsHeaderColumn != null) return mIsHeaderColumn;
        mIsHeaderColumn = GetColumn("IsHeader", true);
        return mIsHeaderColumn;
      }
    }

    /// <summary>
    /// Gets the column for IsItem.
    /// </summary>
    public DataColumn IsItemColumn {
      get {
        if (mIsItemColumn != null) return mIsItemColumn;
        mIsItemColumn = GetColumn("IsItem", true);
        return mIsItemColumn;
      }
    }

    /// <summary>
    /// Gets the column for RowVersion.
    /// </summary>
    public DataColumn RowVersionColumn {
      get {
        // The RowVersion column is cached like the others; CreateTableMappingInfo and
        // UpdateTableMappingInfo refer to it by name only.
        if (mRowVersionColumn != null) return mRowVersionColumn;
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    #endregion
    #region Mapping

    /// <summary>
    /// Builds the mapping from Declaration.AmendmentResponse; each source column keeps its name,
    /// and SourceColumnNames "*" goes with the full list mapped below.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo __mapInfo = new RdbTableMappingInfo(this);
      __mapInfo.SourceOwnerName = "Declaration";
      __mapInfo.SourceTableName = "AmendmentResponse";
      // RowVersion is named as the concurrency column, and UpdateTableMappingInfo sets how it is
      // written on update.
      __mapInfo.ConcurrencyColumnName = "RowVersion";
      __mapInfo.SourceColumnNames = "*";
      DataColumnMappingCollection __colMaps = __mapInfo.TableMapping.ColumnMappings;
      // Clears any existing column mappings so that only the thirteen added below are present,
      // each under its source name.
      __colMaps.Clear();
      __colMaps.Add("AmendmentResponseID", "AmendmentResponseID");
      __colMaps.Add("Label", "Label");
      __colMaps.Add("PreviousAmount", "PreviousAmount");
      __colMaps.Add("CurrentAmount", "CurrentAmount");
      __colMaps.Add("PreviousQuantity", "PreviousQuantity");
      __colMaps.Add("CurrentQuantity", "CurrentQuantity");
      __colMaps.Add("PreviousIntegerValue", "PreviousIntegerValue");
      __colMaps.Add("CurrentIntegerValue", "CurrentIntegerValue");
      __colMaps.Add("PreviousCharacters", "PreviousCharacters");
      __colMaps.Add("CurrentCharacters", "CurrentCharacters");
      __colMaps.Add("IsHeader", "IsHeader");
      __colMaps.Add("IsItem", "IsItem");
      __colMaps.Add("RowVersion", "RowVersion");
      return __mapInfo;
    }

    /// <summary>
    /// The base runs first so that TableMappingInfo is in place before the RowVersion entry is
    /// added to its ColumnUpdateMap.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
      // On update the column is written as the expression RowVersion+1 rather than as a value from
      // the row; for example, a row stored with RowVersion 7 is saved as 8.
      this.TableMappingInfo.ColumnUpdateMap["RowVersion"] = "RowVersion+1";
    }
    #endregion
    #region Column Configuration

    /// <summary>
    /// Calls the base first, then sets each caption equal to its column name; each property read
    /// here also fills that column's cache field.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      // AmendmentResponseID column property definitions
      this.AmendmentResponseIDColumn.Caption = "AmendmentResponseID";
      // Label column property definitions
      this.LabelColumn.Caption = "Label";
      // PreviousAmount column property definitions
      this.PreviousAmountColumn.Caption = "PreviousAmount";
      // CurrentAmount column property definitions
      this.CurrentAmountColumn.Caption = "CurrentAmount";
      // PreviousQuantity column property definitions
      this.PreviousQuantityColumn.Caption = "PreviousQuantity";
      // CurrentQuantity column property definitions
      this.CurrentQuantityColumn.Caption = "CurrentQuantity";
      // PreviousIntegerValue column property definitions
      this.PreviousIntegerValueColumn.Caption = "PreviousIntegerValue";
      // CurrentIntegerValue column property definitions
      this.CurrentIntegerValueColumn.Caption = "CurrentIntegerValue";
      // PreviousCharacters column property definitions
      this.PreviousCharactersColumn.Caption = "PreviousCharacters";
      // CurrentCharacters column property definitions
      this.CurrentCharactersColumn.Caption = "CurrentCharacters";
      // IsHeader column property definitions
      this.IsHeaderColumn.Caption = "IsHeader";
      // IsItem column property definitions
      this.IsItemColumn.Caption = "IsItem";
      // RowVersion column property definitions
      this.RowVersionColumn.Caption = "RowVersion";
    }
    #endregion
  }

  #endregion  // AmendmentResponseDataTable
}
