// Written for 202: the generated pieces of the AIStatement entity that the first commit lacks (AIStatement, AIStatementDataTable, AIStatementDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's AIStatementDataRow that this part uses; relation properties: those the callers use (AIStatementCode, DeclarationItemAiStatement).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The AIStatement entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class AIStatement : AIStatementDataRow {
    /// <summary>
    /// Private and parameterless. It hands a null builder to the public constructor, so code
    /// outside the class goes through the builder constructor or the Create factories.
    /// </summary>
    private AIStatement() : this(null) { }

    /// <summary>
    /// Every row the table builds comes through here, because
    /// AIStatementDataTable.NewRowFromBuilder passes its builder straight in.
    /// </summary>
    public AIStatement(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>A new AI statement linked to a SAD header.</summary>
    internal static AIStatement Create(SadHeader sadHeader) {
      // The statement and its link row are both made through the header's own persistence manager,
      // so the pair is created in the same manager as the header.
      var statement = Create<AIStatement>(sadHeader.PersistenceManager);
      var link = Create<SadHeaderAiStatement>(sadHeader.PersistenceManager);
      link.SadHeaderID = sadHeader.SadHeaderID;
      // The link copies the AIStatementID that the statement holds right after creation. This
      // entity has no setter for that key, so the copied value cannot drift from the statement's
      // key. The link row is not returned; the caller gets only the statement.
      link.AiStatementID = statement.AIStatementID;
      return statement;
    }

    /// <summary>A new AI statement linked to a declaration item.</summary>
    internal static AIStatement Create(Item item) {
      // This overload repeats the header pattern, but the link is a DeclarationItemAiStatement
      // keyed by ItemID. That link type is the child that the DeclarationItemAiStatement property
      // below reads back.
      var statement = Create<AIStatement>(item.PersistenceManager);
      var link = Create<DeclarationItemAiStatement>(item.PersistenceManager);
      link.ItemID = item.ItemID;
      link.AiStatementID = statement.AIStatementID;
      return statement;
    }
  }

  /// <summary>The table of the <see cref="AIStatement"/> entities (Declaration.AIStatement).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class AIStatementDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public AIStatementDataTable() { }

    protected AIStatementDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// This is the table's row factory. Each builder it receives becomes an AIStatement, the same
    /// sealed type that GetRowType reports, so the two overrides must change together.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new AIStatement(pRowBuilder); }

    protected override Type GetRowType() { return typeof(AIStatement); }

    /// <summary>
    /// Each column accessor looks the column up by its name string on every call. The strings must
    /// match the column names in Declaration.AIStatement. The row class reaches them through
    /// TypedTable.
    /// </summary>
    public DataColumn AIStatementIDColumn { get { return GetColumn("AIStatementID"); } }

    public DataColumn StatementCodeIDColumn { get { return GetColumn("StatementCodeID"); } }

    public DataColumn TextColumn { get { return GetColumn("Text"); } }

    public DataColumn RowVersionColumn { get { return GetColumn("RowVersion"); } }

    /// <summary>
    /// Binds this table to the Declaration owner and the AIStatement source table in the relational
    /// store.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "AIStatement";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="AIStatement"/> entity.</summary>
  [Serializable]
  public abstract class AIStatementDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected AIStatementDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new AIStatementDataTable TypedTable { get { return (AIStatementDataTable)Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(AIStatementDataTable); }

    /// <summary>
    /// This is the key column. Among this entity's columns, the second flag is true only here, and
    /// the property below has a getter but no setter.
    /// </summary>
    public static readonly EntityColumn AIStatementIDEntityColumn = new EntityColumn(typeof(AIStatement), "AIStatementID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AIStatementIDColumn { get { return TypedTable.AIStatementIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid AIStatementID {
      get { return (Guid)GetColumnValue(AIStatementIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// The first flag is true here, matching the nullable Guid? property below. This foreign key is
    /// the column that the AIStatementCode relation setter writes.
    /// </summary>
    public static readonly EntityColumn StatementCodeIDEntityColumn = new EntityColumn(typeof(AIStatement), "StatementCodeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn StatementCodeIDColumn { get { return TypedTable.StatementCodeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? StatementCodeID {
      // Reads with the nullable flag set and casts to Guid?, so a statement with no code comes
      // back as null rather than as a Guid.
      get { return (Guid?)GetColumnValue(StatementCodeIDColumn, typeof(Guid), true); }
      set { SetColumnValue(StatementCodeIDColumn, value); }
    }

    public static readonly EntityColumn TextEntityColumn = new EntityColumn(typeof(AIStatement), "Text", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TextColumn { get { return TypedTable.TextColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Text {
      // Text is nullable in both the column definition and the read, so callers must allow a null
      // statement text.
      get { return (string)GetColumnValue(TextColumn, typeof(string), true); }
      set { SetColumnValue(TextColumn, value); }
    }

    /// <summary>
    /// This is a non-nullable int. Both the column flag and the read flag are false, and the getter
    /// casts straight to int.
    /// </summary>
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(AIStatement), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    [RelationProperty("AIStatementCode_AIStatement", QueryDirection.ParentQuery)]
    public virtual AIStatementCode AIStatementCode {
      // Looks up the parent code through the relation named in the attribute, using the
      // persistence manager's default query strategy.
      get { return GetParent<AIStatementCode>(EntityRelations.AIStatementCode_AIStatement, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Assigning null clears the foreign key. Otherwise the parent's own AIStatementCodeID
        // value is copied into StatementCodeID. In both cases a change notice named
        // "AIStatementCode" is raised afterwards.
        if (value == null) { SetNull(StatementCodeIDColumn); } else { SetColumnValue(StatementCodeIDColumn, value, value.AIStatementCodeIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("AIStatementCode"));
      }
    }

    [RelationProperty("AIStatement_DeclarationItemAiStatement", QueryDirection.ChildQuery)]
    public virtual DeclarationItemAiStatement DeclarationItemAiStatement {
      // Read-only child lookup for the item link that Create(Item) makes. There is no setter, so
      // the link is changed only through the link row itself.
      get { return GetChild<DeclarationItemAiStatement>(EntityRelations.AIStatement_DeclarationItemAiStatement, PersistenceManager.DefaultQueryStrategy); }
    }
  }
}
