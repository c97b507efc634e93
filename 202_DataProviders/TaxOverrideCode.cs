// Written for 202: the generated pieces of the TaxOverrideCode entity that the first commit lacks (TaxOverrideCode, TaxOverrideCodeDataTable), in the form of the
// generated entities beside them; the table names the columns its DataRow in this part reads.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The TaxOverrideCode entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class TaxOverrideCode : TaxOverrideCodeDataRow {
    private TaxOverrideCode() : this(null) { }

    public TaxOverrideCode(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="TaxOverrideCode"/> entities (Declaration.TaxOverrideCode).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class TaxOverrideCodeDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public TaxOverrideCodeDataTable() { }

    protected TaxOverrideCodeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new TaxOverrideCode(pRowBuilder); }

    protected override Type GetRowType() { return typeof(TaxOverrideCode); }

    public DataColumn TaxOverrideCodeIDColumn { get { return GetColumn("TaxOverrideCodeID"); } }

    public DataColumn CodeColumn { get { return GetColumn("Code"); } }

    public DataColumn DescriptionColumn { get { return GetColumn("Description"); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "TaxOverrideCode";
      return info;
    }
  }
}
