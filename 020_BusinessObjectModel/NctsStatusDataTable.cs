/*
 * Typed DataTable for NctsStatus rows with three columns: NctsStatusID, Code and Descrption. It
 * creates NctsStatus instances from the DataRowBuilder and maps each column to the same-named
 * column of the NctsStatus source table under owner Ncts. It also captions each column with its
 * own name.
 */
using System;
using System.Data;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable()]
  [BindingBrowsable(false)]
  public class NctsStatusDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    public NctsStatusDataTable() { }
    
    protected NctsStatusDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext) : base(pInfo, pContext) { }

    #region Table Creation Methods
    protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder pRowBuilder) { return new NctsStatus(pRowBuilder); }
    protected override Type GetRowType() { return typeof(NctsStatus); }
    public override string DataSourceKeyName { get { return "default"; }}
    #endregion Table Creation Methods

    #region DataColumns
    private DataColumn mNctsStatusIDColumn;
    private DataColumn mCodeColumn;
    private DataColumn mDescrptionColumn;

    /// <summary>
    /// Each column is looked up by name with GetColumn on first use and cached in its field, so
    /// later calls skip the lookup.
    /// </summary>
    public System.Data.DataColumn NctsStatusIDColumn { get { if (mNctsStatusIDColumn != null) {return mNctsStatusIDColumn;}mNctsStatusIDColumn = GetColumn("NctsStatusID", true);return mNctsStatusIDColumn; }}
    public System.Data.DataColumn CodeColumn { get { if (mCodeColumn != null) {return mCodeColumn;}mCodeColumn = GetColumn("Code", true);return mCodeColumn; }}
    public System.Data.DataColumn DescrptionColumn { get { if (mDescrptionColumn != null) {return mDescrptionColumn;}mDescrptionColumn = GetColumn("Descrption", true);return mDescrptionColumn; }}

    #endregion DataColumns

    #region Table Mapping and Init Methods
    protected override FensaFen.Persistence.TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this) { SourceOwnerName = "Ncts", SourceTableName = "NctsStatus", ConcurrencyColumnName = ""
      , SourceColumnNames = "*"};
      System.Data.Common.DataColumnMappingCollection map = info.TableMapping.ColumnMappings;
      // Clearing first leaves exactly these three one-to-one mappings, whatever the mapping held
      // before.
      map.Clear();
      map.Add("NctsStatusID","NctsStatusID");map.Add("Code","Code");map.Add("Descrption","Descrption");
      return info;
    }

    /// <summary>
    /// Adds nothing to the base behaviour.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();
    }

    public override void InitColumnProperties() {
      base.InitColumnProperties();
      NctsStatusIDColumn.Caption = "NctsStatusID";
      CodeColumn.Caption = "Code";
      DescrptionColumn.Caption = "Descrption";
    }
    #endregion Table Mapping and Init Methods

  }
}
