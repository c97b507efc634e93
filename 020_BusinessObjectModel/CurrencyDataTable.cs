/*
 * Defines the typed table behind currency rows. It creates Currency rows and exposes its ten
 * columns through DataColumn properties that cache each column on first use. It also describes how
 * those columns map onto the Currency table owned by System in the relational source.
 * CreateTableMappingInfo supplies that mapping, including RowVersion as the concurrency column,
 * and InitColumnProperties sets captions after the base initialisation. CurrencyDataRow reaches
 * every column through these properties via its TypedTable cast.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Runtime.Serialization;
using FensaFen.Util;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Rdb;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Represents the strongly named DataTable class.
  /// </summary>
  [Serializable, FensaFen.Util.BindingBrowsable(false)] public class CurrencyDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
    /// <summary>
    /// Cache fields for the column properties; each stays null until its property is first read,
    /// then holds the column returned by GetColumn.
    /// </summary>
    private DataColumn mCurrencyIDColumn;
    private DataColumn mNameColumn;
    private DataColumn mCodeColumn;
    private DataColumn mSymbolColumn;
    private DataColumn mCreatedOnColumn;
    private DataColumn mCreatedByColumn;
    private DataColumn mModifiedOnColumn;
    private DataColumn mModifiedByColumn;
    private DataColumn mRowVersionColumn;
    private DataColumn mIsActiveColumn;

    public CurrencyDataTable()
      : base() {
    }

    /// <summary>
    /// Serialization constructor required by the Serializable attribute; it passes the stored state
    /// straight to the base.
    /// </summary>
    protected CurrencyDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
    }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      // Makes every row this table creates a Currency.
      return new Currency(pRowBuilder);
    }

    protected override Type GetRowType() {
      // Reports the same type that NewRowFromBuilder creates, so the two overrides stay
      // consistent.
      return typeof(Currency);
    }

    public override string DataSourceKeyName {
      get {
        // Key name for the data source; both tables in this document return "default".
        return "default";
      }
    }

    public DataColumn CurrencyIDColumn {
      get {
        // A non-null cache short-circuits the lookup. The first call resolves the column by name
        // through GetColumn and stores it, and every other column property repeats this pattern.
        if (mCurrencyIDColumn != null) {
          return mCurrencyIDColumn;
        }
        mCurrencyIDColumn = GetColumn("CurrencyID", true);
        return mCurrencyIDColumn;
      }
    }

    public DataColumn NameColumn {
      get {
        if (mNameColumn != null) {
          return mNameColumn;
        }
        mNameColumn = GetColumn("Name", true);
        return mNameColumn;
      }
    }

    public DataColumn CodeColumn {
      get {
        if (mCodeColumn != null) {
          return mCodeColumn;
        }
        mCodeColumn = GetColumn("Code", true);
        return mCodeColumn;
      }
    }

    public DataColumn SymbolColumn {
      get {
        if (mSymbolColumn != null) {
          return mSymbolColumn;
        }
        mSymbolColumn = GetColumn("Symbol", true);
        return mSymbolColumn;
      }
    }

    public DataColumn CreatedOnColumn {
      get {
        if (mCreatedOnColumn != null) {
          return mCreatedOnColumn;
        }
        mCreatedOnColumn = GetColumn("CreatedOn", true);
        return mCreatedOnColumn;
      }
    }

    public DataColumn CreatedByColumn {
      get {
        if (mCreatedByColumn != null) {
          return mCreatedByColumn;
        }
        mCreatedByColumn = GetColumn("CreatedBy", true);
        return mCreatedByColumn;
      }
    }

    public DataColumn ModifiedOnColumn {
      get {
        if (mModifiedOnColumn != null) {
          return mModifiedOnColumn;
        }
        mModifiedOnColumn = GetColumn("ModifiedOn", true);
        return mModifiedOnColumn;
      }
    }

    public DataColumn ModifiedByColumn {
      get {
        if (mModifiedByColumn != null) {
          return mModifiedByColumn;
        }
        mModifiedByColumn = GetColumn("ModifiedBy", true);
        return mModifiedByColumn;
      }
    }

    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) {
          return mRowVersionColumn;
        }
        mRowVersionColumn = GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    public DataColumn IsActiveColumn {
      get {
        if (mIsActiveColumn != null) {
          return mIsActiveColumn;
        }
        mIsActiveColumn = GetColumn("IsActive", true);
        return mIsActiveColumn;
      }
    }

    protected override TableMappingInfo CreateTableMappingInfo() {
      // Maps the table to the source table Currency under the owner System.
      RdbTableMappingInfo tableMappingInfo = new RdbTableMappingInfo(this) { SourceOwnerName = "System", SourceTableName = "Currency" };
      // Marks RowVersion as the concurrency column, the same column CurrencyDataRow exposes as an
      // int.
      tableMappingInfo.ConcurrencyColumnName = "RowVersion";
      tableMappingInfo.SourceColumnNames = "*";
      DataColumnMappingCollection columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
      // Clears any mappings already present so the collection holds exactly the ten pairs added
      // below.
      columnMappings.Clear();
      // DataColumnMappingCollection.Add takes the source column first and the DataSet column
      // second; for this table every pair uses the same name on both sides.
      columnMappings.Add("CurrencyID", "CurrencyID");
      columnMappings.Add("Name", "Name");
      columnMappings.Add("Code", "Code");
      columnMappings.Add("Symbol", "Symbol");
      columnMappings.Add("CreatedOn", "CreatedOn");
      columnMappings.Add("CreatedBy", "CreatedBy");
      columnMappings.Add("ModifiedOn", "ModifiedOn");
      columnMappings.Add("ModifiedBy", "ModifiedBy");
      columnMappings.Add("RowVersion", "RowVersion");
      columnMappings.Add("IsActive", "IsActive");
      return tableMappingInfo;
    }

    protected override void UpdateTableMappingInfo() {
      // Adds nothing to the base behaviour.
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      // Base initialisation runs first. Each caption assignment reads a column property and so
      // also triggers that column's cached lookup.
      base.InitColumnProperties();
      CurrencyIDColumn.Caption = "CurrencyID";
      NameColumn.Caption = "Name";
      CodeColumn.Caption = "Code";
      SymbolColumn.Caption = "Symbol";
      CreatedOnColumn.Caption = "CreatedOn";
      CreatedByColumn.Caption = "CreatedBy";
      ModifiedOnColumn.Caption = "ModifiedOn";
      ModifiedByColumn.Caption = "ModifiedBy";
      RowVersionColumn.Caption = "RowVersion";
      IsActiveColumn.Caption = "IsActive";
    }
  }
}
