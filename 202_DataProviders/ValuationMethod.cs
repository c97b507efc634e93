// Written for 202: the generated pieces of the ValuationMethod entity that the first commit lacks (ValuationMethod, ValuationMethodDataTable), in the form of the
// generated entities beside them; the table names the columns its DataRow in this part reads.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The ValuationMethod entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class ValuationMethod : ValuationMethodDataRow {
    private ValuationMethod() : this(null) { }

    public ValuationMethod(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="ValuationMethod"/> entities (Declaration.ValuationMethod).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class ValuationMethodDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public ValuationMethodDataTable() { }

    protected ValuationMethodDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new ValuationMethod(pRowBuilder); }

    protected override Type GetRowType() { return typeof(ValuationMethod); }

    public DataColumn ValuationMethodIDColumn { get { return GetColumn("ValuationMethodID"); } }

    public DataColumn CodeColumn { get { return GetColumn("Code"); } }

    public DataColumn NameColumn { get { return GetColumn("Name"); } }

    public DataColumn AllowedOnImportColumn { get { return GetColumn("AllowedOnImport"); } }

    public DataColumn AllowedOnExportColumn { get { return GetColumn("AllowedOnExport"); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "ValuationMethod";
      return info;
    }
  }
}
