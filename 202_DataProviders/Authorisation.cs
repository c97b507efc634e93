// Written for 202: the generated pieces of the Authorisation entity that the first commit lacks (Authorisation, AuthorisationDataTable, AuthorisationDataRow), in the form of the
// generated entities beside them; the columns are those this part names, typed as 020's CustomsWarehouseAuthorisationDataRow (the same CustomsWarehouse.Authorisation table) types them.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The Authorisation entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class Authorisation : AuthorisationDataRow {
    /// <summary>
    /// Private and forwards null to the public constructor, so outside code always has to supply a
    /// row builder.
    /// </summary>
    private Authorisation() : this(null) { }

    /// <summary>
    /// Used by AuthorisationDataTable.NewRowFromBuilder, so each row of that table is an
    /// Authorisation.
    /// </summary>
    public Authorisation(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="Authorisation"/> entities (CustomsWarehouse.Authorisation).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class AuthorisationDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public AuthorisationDataTable() { }

    protected AuthorisationDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable calls this for each new row. It must stay consistent with GetRowType and with the
    /// TypedTable cast in AuthorisationDataRow.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new Authorisation(pRowBuilder); }

    protected override Type GetRowType() { return typeof(Authorisation); }

    public DataColumn AuthorisationIDColumn { get { return GetColumn("AuthorisationID"); } }

    public DataColumn WarehouseAuthorisationColumn { get { return GetColumn("WarehouseAuthorisation"); } }

    /// <summary>
    /// Maps to the owner CustomsWarehouse, not Declaration, even though the table derives from
    /// DeclarationBusinessObjectBaseDataTable. The owner string alone picks the source table.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "CustomsWarehouse";
      info.SourceTableName = "Authorisation";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="Authorisation"/> entity.</summary>
  [Serializable]
  public abstract class AuthorisationDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected AuthorisationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new AuthorisationDataTable TypedTable { get { return (AuthorisationDataTable)Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(AuthorisationDataTable); }

    /// <summary>
    /// The fifth argument, true, marks this as the entity's ID column, the same position that is
    /// true for the other entities' ID columns.
    /// </summary>
    public static readonly EntityColumn AuthorisationIDEntityColumn = new EntityColumn(typeof(Authorisation), "AuthorisationID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AuthorisationIDColumn { get { return TypedTable.AuthorisationIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid AuthorisationID {
      // There is no setter, so the ID is read-only through this class. Unboxing to Guid throws if
      // the read returns null.
      get { return (Guid)GetColumnValue(AuthorisationIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// A string flagged non-nullable (fourth argument false). This is the only other column of the
    /// entity.
    /// </summary>
    public static readonly EntityColumn WarehouseAuthorisationEntityColumn = new EntityColumn(typeof(Authorisation), "WarehouseAuthorisation", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn WarehouseAuthorisationColumn { get { return TypedTable.WarehouseAuthorisationColumn; } }

    [DBDataType(typeof(string))]
    public virtual string WarehouseAuthorisation {
      // Passes false for the nullable flag, matching WarehouseAuthorisationEntityColumn. A null
      // result still casts cleanly to string.
      get { return (string)GetColumnValue(WarehouseAuthorisationColumn, typeof(string), false); }
      set { SetColumnValue(WarehouseAuthorisationColumn, value); }
    }
  }
}
