// Written for 202: the generated pieces of the DeclarationItemAiStatement entity that the first commit lacks (DeclarationItemAiStatement, DeclarationItemAiStatementDataTable, DeclarationItemAiStatementDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's DeclarationItemAiStatementDataRow that this part uses; relation properties: those the callers use (Item, AIStatement).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The DeclarationItemAiStatement entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class DeclarationItemAiStatement : DeclarationItemAiStatementDataRow {
    /// <summary>
    /// Private, so only code inside this class can call it; it chains to the public constructor
    /// with a null builder instead of repeating its body.
    /// </summary>
    private DeclarationItemAiStatement() : this(null) { }

    /// <summary>
    /// The constructor the table's NewRowFromBuilder calls; the builder it gets from the DataTable
    /// is passed unchanged up the chain to the DataRow base.
    /// </summary>
    public DeclarationItemAiStatement(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="DeclarationItemAiStatement"/> entities (Declaration.DeclarationItemAiStatement).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class DeclarationItemAiStatementDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// Declares no columns of its own; each column property below looks its column up by name each
    /// time it is read.
    /// </summary>
    public DeclarationItemAiStatementDataTable() { }

    /// <summary>
    /// The constructor shape DataTable deserialization calls for a serializable subclass; without
    /// it a serialized table of this type cannot be rebuilt.
    /// </summary>
    protected DeclarationItemAiStatementDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// DataTable.NewRow goes through this override, so every row this table creates is a
    /// DeclarationItemAiStatement, which is what lets the row's TypedTable cast this table back to
    /// its own type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new DeclarationItemAiStatement(pRowBuilder); }

    /// <summary>
    /// Has to name the same class NewRowFromBuilder builds, because DataTable uses this type for
    /// the rows it holds.
    /// </summary>
    protected override Type GetRowType() { return typeof(DeclarationItemAiStatement); }

    /// <summary>
    /// The name string has to match the column name in the matching EntityColumn on the row class
    /// exactly, for example "ItemAiStatementID" in both places.
    /// </summary>
    public DataColumn ItemAiStatementIDColumn { get { return GetColumn("ItemAiStatementID"); } }

    public DataColumn ItemIDColumn { get { return GetColumn("ItemID"); } }

    public DataColumn AiStatementIDColumn { get { return GetColumn("AiStatementID"); } }

    public DataColumn IsDeletedColumn { get { return GetColumn("IsDeleted"); } }

    /// <summary>
    /// Maps the table to owner Declaration and table DeclarationItemAiStatement in the relational
    /// store; changing either string points the entity at a different table.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "DeclarationItemAiStatement";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="DeclarationItemAiStatement"/> entity.</summary>
  [Serializable]
  public abstract class DeclarationItemAiStatementDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected DeclarationItemAiStatementDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable with a cast of Table to this entity's table type; the cast throws
    /// InvalidCastException if the row sits in any other table type, and code holding the row as
    /// its base type still gets the base member.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new DeclarationItemAiStatementDataTable TypedTable { get { return (DeclarationItemAiStatementDataTable)Table; } }

    /// <summary>
    /// Static and hidden with new rather than overridden, so which GetTableType runs depends on the
    /// type named at the call site.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(DeclarationItemAiStatementDataTable); }

    /// <summary>
    /// Static column description, usable without a row. In each EntityColumn here the first flag
    /// matches the nullable flag its getter passes to GetColumnValue, and the second is set only on
    /// this column, which has a getter but no setter.
    /// </summary>
    public static readonly EntityColumn ItemAiStatementIDEntityColumn = new EntityColumn(typeof(DeclarationItemAiStatement), "ItemAiStatementID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ItemAiStatementIDColumn { get { return TypedTable.ItemAiStatementIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid ItemAiStatementID {
      get { return (Guid)GetColumnValue(ItemAiStatementIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn ItemIDEntityColumn = new EntityColumn(typeof(DeclarationItemAiStatement), "ItemID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ItemIDColumn { get { return TypedTable.ItemIDColumn; } }

    /// <summary>
    /// The getter passes true as its nullable flag, so an empty column reads as a Guid? with no
    /// value; assigning null hands null to SetColumnValue, whereas the Item setter clears the same
    /// column with SetNull.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid? ItemID {
      get { return (Guid?)GetColumnValue(ItemIDColumn, typeof(Guid), true); }
      set { SetColumnValue(ItemIDColumn, value); }
    }

    public static readonly EntityColumn AiStatementIDEntityColumn = new EntityColumn(typeof(DeclarationItemAiStatement), "AiStatementID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AiStatementIDColumn { get { return TypedTable.AiStatementIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? AiStatementID {
      get { return (Guid?)GetColumnValue(AiStatementIDColumn, typeof(Guid), true); }
      set { SetColumnValue(AiStatementIDColumn, value); }
    }

    public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(DeclarationItemAiStatement), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsDeletedColumn { get { return TypedTable.IsDeletedColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsDeleted {
      // Non-nullable: the getter passes false and unboxes straight to bool.
      get { return (bool)GetColumnValue(IsDeletedColumn, typeof(bool), false); }
      set { SetColumnValue(IsDeletedColumn, value); }
    }

    [RelationProperty("Item_DeclarationItemAiStatement", QueryDirection.ParentQuery)]
    public virtual Item Item {
      // Reads the parent through the relation named in the attribute, using the manager's default
      // query strategy.
      get { return GetParent<Item>(EntityRelations.Item_DeclarationItemAiStatement, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Writes the ItemID column, not a stored object: null clears it with SetNull, otherwise
        // the parent's ItemIDColumn value is copied into it.
        if (value == null) { SetNull(ItemIDColumn); } else { SetColumnValue(ItemIDColumn, value, value.ItemIDColumn); }
        // Raised on every assignment, including null and an unchanged parent.
        OnPropertyChanged(new PropertyChangedEventArgs("Item"));
      }
    }

    [RelationProperty("AIStatement_DeclarationItemAiStatement", QueryDirection.ParentQuery)]
    public virtual AIStatement AIStatement {
      get { return GetParent<AIStatement>(EntityRelations.AIStatement_DeclarationItemAiStatement, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Same pattern as Item; the local column is spelt AiStatementIDColumn while the parent's
        // source column is AIStatementIDColumn.
        if (value == null) { SetNull(AiStatementIDColumn); } else { SetColumnValue(AiStatementIDColumn, value, value.AIStatementIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("AIStatement"));
      }
    }
  }
}
