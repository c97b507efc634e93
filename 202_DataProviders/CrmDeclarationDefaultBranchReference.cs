// Written for 202: the generated pieces of the CrmDeclarationDefaultBranchReference entity that the first commit lacks (CrmDeclarationDefaultBranchReference, CrmDeclarationDefaultBranchReferenceDataTable, CrmDeclarationDefaultBranchReferenceDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's CrmDeclarationDefaultBranchReferenceDataRow that this part uses.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The CrmDeclarationDefaultBranchReference entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class CrmDeclarationDefaultBranchReference : CrmDeclarationDefaultBranchReferenceDataRow {
    /// <summary>
    /// A non-public parameterless constructor. It passes a null builder on to the builder
    /// constructor, so every instance is created through the same base constructor chain.
    /// </summary>
    private CrmDeclarationDefaultBranchReference() : this(null) { }

    /// <summary>
    /// Rows receive their builder from
    /// CrmDeclarationDefaultBranchReferenceDataTable.NewRowFromBuilder, which links the row to that
    /// table. The column properties in the base class read through that table, so a row made any
    /// other way has no typed table behind it.
    /// </summary>
    public CrmDeclarationDefaultBranchReference(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="CrmDeclarationDefaultBranchReference"/> entities (Declaration.CrmDeclarationDefaultBranchReference).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class CrmDeclarationDefaultBranchReferenceDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public CrmDeclarationDefaultBranchReferenceDataTable() { }

    /// <summary>
    /// Serialization constructor. The serialization machinery calls it to rebuild the table, and it
    /// hands the stored state straight to the base class.
    /// </summary>
    protected CrmDeclarationDefaultBranchReferenceDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// The DataTable calls this hook whenever it creates a row, so every row of this table is a
    /// CrmDeclarationDefaultBranchReference. The TypedTable cast in
    /// CrmDeclarationDefaultBranchReferenceDataRow relies on this.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new CrmDeclarationDefaultBranchReference(pRowBuilder); }

    /// <summary>
    /// Must name the same class that NewRowFromBuilder creates, so the reported row type and the
    /// built row type agree.
    /// </summary>
    protected override Type GetRowType() { return typeof(CrmDeclarationDefaultBranchReference); }

    /// <summary>
    /// Each column property looks its column up by a literal name. These strings repeat the names
    /// given to the EntityColumn fields of the row class, so a renamed column has to be changed in
    /// both places.
    /// </summary>
    public DataColumn CrmDeclarationDefaultBranchReferenceIDColumn { get { return GetColumn("CrmDeclarationDefaultBranchReferenceID"); } }

    public DataColumn CrmDeclarationDefaultIDColumn { get { return GetColumn("CrmDeclarationDefaultID"); } }

    public DataColumn AccountIDColumn { get { return GetColumn("AccountID"); } }

    public DataColumn AiStatementCodeColumn { get { return GetColumn("AiStatementCode"); } }

    /// <summary>
    /// Binds this table to the object CrmDeclarationDefaultBranchReference owned by Declaration in
    /// the relational source. Changing either string points reads and writes at a different
    /// database object.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "CrmDeclarationDefaultBranchReference";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="CrmDeclarationDefaultBranchReference"/> entity.</summary>
  [Serializable]
  public abstract class CrmDeclarationDefaultBranchReferenceDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Abstract, so concrete rows come only from CrmDeclarationDefaultBranchReference, which the
    /// table's row factory creates.
    /// </summary>
    protected CrmDeclarationDefaultBranchReferenceDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts the row's Table to the typed table, and every column property below reads through it.
    /// If the row belongs to a table of any other type, the cast throws InvalidCastException.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new CrmDeclarationDefaultBranchReferenceDataTable TypedTable { get { return (CrmDeclarationDefaultBranchReferenceDataTable)Table; } }

    /// <summary>
    /// Declared new and static, so callers that name this row type get this entity's table type
    /// rather than the base class's answer.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(CrmDeclarationDefaultBranchReferenceDataTable); }

    /// <summary>
    /// A per-type description of the key column that can be used without a row at hand. Its second
    /// flag is true only here, and the matching property below has no setter.
    /// </summary>
    public static readonly EntityColumn CrmDeclarationDefaultBranchReferenceIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefaultBranchReference), "CrmDeclarationDefaultBranchReferenceID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CrmDeclarationDefaultBranchReferenceIDColumn { get { return TypedTable.CrmDeclarationDefaultBranchReferenceIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid CrmDeclarationDefaultBranchReferenceID {
      // The cast unboxes to Guid, so a null returned from GetColumnValue would throw
      // NullReferenceException instead of giving Guid.Empty.
      get { return (Guid)GetColumnValue(CrmDeclarationDefaultBranchReferenceIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn CrmDeclarationDefaultIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefaultBranchReference), "CrmDeclarationDefaultID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CrmDeclarationDefaultIDColumn { get { return TypedTable.CrmDeclarationDefaultIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid CrmDeclarationDefaultID {
      // Has the same name and type as the key column of CrmDeclarationDefault, whose
      // CrmDeclarationDefaultBranchReferences property lists rows of this type.
      get { return (Guid)GetColumnValue(CrmDeclarationDefaultIDColumn, typeof(Guid), false); }
      set { SetColumnValue(CrmDeclarationDefaultIDColumn, value); }
    }

    public static readonly EntityColumn AccountIDEntityColumn = new EntityColumn(typeof(CrmDeclarationDefaultBranchReference), "AccountID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AccountIDColumn { get { return TypedTable.AccountIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid AccountID {
      get { return (Guid)GetColumnValue(AccountIDColumn, typeof(Guid), false); }
      set { SetColumnValue(AccountIDColumn, value); }
    }

    public static readonly EntityColumn AiStatementCodeEntityColumn = new EntityColumn(typeof(CrmDeclarationDefaultBranchReference), "AiStatementCode", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AiStatementCodeColumn { get { return TypedTable.AiStatementCodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string AiStatementCode {
      // A cast to string lets null through, so this getter does not reject a missing code even
      // though it passes false. Any such check would have to come from GetColumnValue.
      get { return (string)GetColumnValue(AiStatementCodeColumn, typeof(string), false); }
      set { SetColumnValue(AiStatementCodeColumn, value); }
    }
  }
}
