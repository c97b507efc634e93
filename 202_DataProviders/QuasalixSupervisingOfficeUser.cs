// Written for 202: the generated pieces of the QuasalixSupervisingOfficeUser entity that the first commit lacks (QuasalixSupervisingOfficeUser, QuasalixSupervisingOfficeUserDataTable), in the form of the
// generated entities beside them; the table names the columns its DataRow in this part reads.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The QuasalixSupervisingOfficeUser entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class QuasalixSupervisingOfficeUser : QuasalixSupervisingOfficeUserDataRow {
    private QuasalixSupervisingOfficeUser() : this(null) { }

    /// <summary>
    /// Public so that the table's NewRowFromBuilder can build rows of this type.
    /// </summary>
    public QuasalixSupervisingOfficeUser(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="QuasalixSupervisingOfficeUser"/> entities (Declaration.QuasalixSupervisingOfficeUser).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class QuasalixSupervisingOfficeUserDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public QuasalixSupervisingOfficeUserDataTable() { }

    /// <summary>
    /// Deserialization constructor; it passes its arguments straight to the base table.
    /// </summary>
    protected QuasalixSupervisingOfficeUserDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Every row this table builds is a QuasalixSupervisingOfficeUser, which matches GetRowType
    /// below.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new QuasalixSupervisingOfficeUser(pRowBuilder); }

    protected override Type GetRowType() { return typeof(QuasalixSupervisingOfficeUser); }

    /// <summary>
    /// Each of the twelve column getters looks the column up by name on every call, with no cached
    /// field, so the names must match the table's columns.
    /// </summary>
    public DataColumn QuasalixSupervisingOfficeUserIDColumn { get { return GetColumn("QuasalixSupervisingOfficeUserID"); } }

    public DataColumn CountryIDColumn { get { return GetColumn("CountryID"); } }

    public DataColumn NameColumn { get { return GetColumn("Name"); } }

    public DataColumn StreetColumn { get { return GetColumn("Street"); } }

    public DataColumn CityColumn { get { return GetColumn("City"); } }

    public DataColumn PostCodeColumn { get { return GetColumn("PostCode"); } }

    /// <summary>
    /// The created and modified columns are exposed here only as DataColumn objects; nothing in
    /// this class writes them.
    /// </summary>
    public DataColumn CreatedOnColumn { get { return GetColumn("CreatedOn"); } }

    public DataColumn CreatedByColumn { get { return GetColumn("CreatedBy"); } }

    public DataColumn ModifiedByColumn { get { return GetColumn("ModifiedBy"); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    public DataColumn SearchHashColumn { get { return GetColumn("SearchHash"); } }

    /// <summary>
    /// RowVersion is exposed as a column, but the mapping below does not name it as the concurrency
    /// column.
    /// </summary>
    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// The mapping sets only the schema owner and the table name; it adds no column mappings,
    /// concurrency column or update expressions.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "QuasalixSupervisingOfficeUser";
      return info;
    }
  }
}
