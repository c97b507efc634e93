// Written for 202: the generated pieces of the AIStatementCode entity that the first commit lacks (AIStatementCode, AIStatementCodeDataTable, AIStatementCodeDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's AIStatementCodeDataRow that this part uses.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The AIStatementCode entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class AIStatementCode : AIStatementCodeDataRow {
    /// <summary>
    /// Private parameterless constructor that passes a null builder to the public one. Unlike
    /// AIStatement, this entity has no factory methods, so its rows come only from the table's
    /// builder path.
    /// </summary>
    private AIStatementCode() : this(null) { }

    /// <summary>
    /// AIStatementCodeDataTable.NewRowFromBuilder calls this for each row it builds.
    /// </summary>
    public AIStatementCode(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="AIStatementCode"/> entities (Declaration.AIStatementCode).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class AIStatementCodeDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public AIStatementCodeDataTable() { }

    protected AIStatementCodeDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Each builder becomes an AIStatementCode. GetRowType reports the same type, so the two
    /// overrides must stay in step.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new AIStatementCode(pRowBuilder); }

    protected override Type GetRowType() { return typeof(AIStatementCode); }

    /// <summary>
    /// Looked up by name on every call, so the strings must match the columns of
    /// Declaration.AIStatementCode. AIStatement's relation setter reads the parent key through this
    /// column.
    /// </summary>
    public DataColumn AIStatementCodeIDColumn { get { return GetColumn("AIStatementCodeID"); } }

    public DataColumn CodeColumn { get { return GetColumn("Code"); } }

    public DataColumn NameColumn { get { return GetColumn("Name"); } }

    public DataColumn DescriptionColumn { get { return GetColumn("Description"); } }

    public DataColumn IsImportColumn { get { return GetColumn("IsImport"); } }

    public DataColumn IsExportColumn { get { return GetColumn("IsExport"); } }

    public DataColumn IsHeaderLevelColumn { get { return GetColumn("IsHeaderLevel"); } }

    public DataColumn IsItemLevelColumn { get { return GetColumn("IsItemLevel"); } }

    public DataColumn ModifiedOnColumn { get { return GetColumn("ModifiedOn"); } }

    /// <summary>
    /// Maps this table to the Declaration owner and the AIStatementCode source table.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "AIStatementCode";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="AIStatementCode"/> entity.</summary>
  [Serializable]
  public abstract class AIStatementCodeDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected AIStatementCodeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new AIStatementCodeDataTable TypedTable { get { return (AIStatementCodeDataTable)Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(AIStatementCodeDataTable); }

    /// <summary>
    /// This is the key column, and the second flag is true only here. AIStatementCodeID has no
    /// setter, and AIStatement.AIStatementCode copies this value into its own StatementCodeID.
    /// </summary>
    public static readonly EntityColumn AIStatementCodeIDEntityColumn = new EntityColumn(typeof(AIStatementCode), "AIStatementCodeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AIStatementCodeIDColumn { get { return TypedTable.AIStatementCodeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid AIStatementCodeID {
      // Read with the nullable flag off and cast straight to Guid, so the row must hold a key for
      // this getter to succeed.
      get { return (Guid)GetColumnValue(AIStatementCodeIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// Code and Name are required strings. Their first flag is false and their getters pass false,
    /// unlike Description below.
    /// </summary>
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(AIStatementCode), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn { get { return TypedTable.CodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Code {
      // Reads with the nullable flag off. Because the cast is to string, a null result would still
      // pass through as null rather than throw.
      get { return (string)GetColumnValue(CodeColumn, typeof(string), false); }
      set { SetColumnValue(CodeColumn, value); }
    }

    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(AIStatementCode), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn { get { return TypedTable.NameColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Name {
      get { return (string)GetColumnValue(NameColumn, typeof(string), false); }
      set { SetColumnValue(NameColumn, value); }
    }

    /// <summary>
    /// Description is the only nullable string in this entity. Its first flag is true and its
    /// getter passes true.
    /// </summary>
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(AIStatementCode), "Description", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Description {
      get { return (string)GetColumnValue(DescriptionColumn, typeof(string), true); }
      set { SetColumnValue(DescriptionColumn, value); }
    }

    /// <summary>
    /// Four non-nullable flag columns follow: IsImport, IsExport, IsHeaderLevel and IsItemLevel.
    /// Each one has its first flag false and a getter that casts straight to bool.
    /// </summary>
    public static readonly EntityColumn IsImportEntityColumn = new EntityColumn(typeof(AIStatementCode), "IsImport", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsImportColumn { get { return TypedTable.IsImportColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsImport {
      // Casting an object to bool throws NullReferenceException on null, so a null result from
      // GetColumnValue would throw here rather than yield false.
      get { return (bool)GetColumnValue(IsImportColumn, typeof(bool), false); }
      set { SetColumnValue(IsImportColumn, value); }
    }

    public static readonly EntityColumn IsExportEntityColumn = new EntityColumn(typeof(AIStatementCode), "IsExport", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsExportColumn { get { return TypedTable.IsExportColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsExport {
      get { return (bool)GetColumnValue(IsExportColumn, typeof(bool), false); }
      // IsImport and IsExport are independent columns. Nothing in this class stops both from being
      // true or both false.
      set { SetColumnValue(IsExportColumn, value); }
    }

    /// <summary>
    /// IsHeaderLevel and IsItemLevel are likewise separate columns. This class has no rule tying
    /// one to the other.
    /// </summary>
    public static readonly EntityColumn IsHeaderLevelEntityColumn = new EntityColumn(typeof(AIStatementCode), "IsHeaderLevel", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsHeaderLevelColumn { get { return TypedTable.IsHeaderLevelColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsHeaderLevel {
      get { return (bool)GetColumnValue(IsHeaderLevelColumn, typeof(bool), false); }
      set { SetColumnValue(IsHeaderLevelColumn, value); }
    }

    public static readonly EntityColumn IsItemLevelEntityColumn = new EntityColumn(typeof(AIStatementCode), "IsItemLevel", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsItemLevelColumn { get { return TypedTable.IsItemLevelColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsItemLevel {
      // Same direct bool cast as the other flags, so it has the same behaviour when a value is
      // missing.
      get { return (bool)GetColumnValue(IsItemLevelColumn, typeof(bool), false); }
      set { SetColumnValue(IsItemLevelColumn, value); }
    }

    /// <summary>
    /// This is the only non-string nullable column in the entity: a DateTime with the first flag
    /// true, exposed as DateTime?.
    /// </summary>
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(AIStatementCode), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      // Reads with typeof(DateTime) and the nullable flag set, then casts to DateTime?, so a
      // missing timestamp gives null instead of throwing.
      get { return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true); }
      // The setter accepts null and hands it as-is to SetColumnValue. Nothing here fills this
      // column automatically when the row changes.
      set { SetColumnValue(ModifiedOnColumn, value); }
    }
  }
}
