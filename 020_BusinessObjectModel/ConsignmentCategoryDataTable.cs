/*
 * Describes the two-column ConsignmentCategory table to the persistence layer. It creates
 * ConsignmentCategory rows, caches its DataColumn lookups, and builds the mapping from the source
 * table to those columns. Rows from NewRowFromBuilder are always ConsignmentCategory, matching
 * GetRowType.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using FensaFen.Util;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using System.Data;
  using System.Data.Common;
  using System.Data.SqlTypes;


  [Serializable()]
  [BindingBrowsable(false)]
  public class ConsignmentCategoryDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    /// <summary>
    /// Column caches, filled on first access by the properties below.
    /// </summary>
    private DataColumn mConsignmentCategoryIDColumn;
    private DataColumn mCategoryDescriptionColumn;

    public ConsignmentCategoryDataTable() {
    }

    protected ConsignmentCategoryDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) {
    }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new ConsignmentCategory(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(ConsignmentCategory);
    }


    /// <summary>
    /// Names the data source key this table's persistence work uses.
    /// </summary>
    public override String DataSourceKeyName {
      get { return "default";}
    }


    /// <summary>
    /// The first call looks the column up by name through GetColumn and stores it; later calls
    /// return the cached field. A null result is not cached, so the next call looks it up again.
    /// </summary>
    public DataColumn ConsignmentCategoryIDColumn {
      get { 
        if (mConsignmentCategoryIDColumn != null) return mConsignmentCategoryIDColumn; 
        mConsignmentCategoryIDColumn = GetColumn("ConsignmentCategoryID", true);
        return mConsignmentCategoryIDColumn;
      }
    }


    public DataColumn CategoryDescriptionColumn {
      get { 
        if (mCategoryDescriptionColumn != null) return mCategoryDescriptionColumn; 
        mCategoryDescriptionColumn = GetColumn("CategoryDescription", true);
        return mCategoryDescriptionColumn;
      }
    }

    /// <summary>
    /// Maps owner Ccsuk, table ConsignmentCategory, selecting all source columns. The column
    /// mappings are cleared first, so only the two mappings added here remain, each with the same
    /// name on both sides.
    /// </summary>
    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
      var lInfo = new RdbTableMappingInfo(this);
      lInfo.SourceOwnerName = "Ccsuk";
      lInfo.SourceTableName = "ConsignmentCategory";
      lInfo.ConcurrencyColumnName = @"";
      lInfo.SourceColumnNames = "*";
      var lColumnMappings = lInfo.TableMapping.ColumnMappings;
      lColumnMappings.Clear();
      lColumnMappings.Add("ConsignmentCategoryID","ConsignmentCategoryID");
      lColumnMappings.Add("CategoryDescription","CategoryDescription");
      return lInfo;
    }

    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    /// <summary>
    /// Base initialisation runs first, then each caption is set to its column name. Reading the
    /// column properties here also fills their caches.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      ConsignmentCategoryIDColumn.Caption = "ConsignmentCategoryID";
      CategoryDescriptionColumn.Caption = "CategoryDescription";
    }
  }
}
