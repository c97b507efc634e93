// Written for 202: the generated pieces of the SadHeaderAiStatement entity that the first commit lacks (SadHeaderAiStatementDataRow), in the form of the
// generated entities beside them; the DataRow holds the columns its DataTable in this part names, typed as 020's SadHeaderAiStatementDataRow types them; relation properties: those the callers use (SadHeader, AIStatement).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The columns of the <see cref="SadHeaderAiStatement"/> entity.</summary>
  [Serializable]
  public abstract class SadHeaderAiStatementDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// The class is abstract, so rows are built as a derived entity type whose constructor passes
    /// the DataRowBuilder through here to the base row.
    /// </summary>
    protected SadHeaderAiStatementDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable with a typed view of the owning table. Every column property below
    /// depends on it. The cast throws InvalidCastException if the row sits in a table of another
    /// type, and a null Table makes the later column lookups throw NullReferenceException.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new SadHeaderAiStatementDataTable TypedTable { get { return (SadHeaderAiStatementDataTable)Table; } }

    /// <summary>
    /// The static `new` hides the base method so that this row class reports
    /// SadHeaderAiStatementDataTable as its table type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(SadHeaderAiStatementDataTable); }

    /// <summary>
    /// The flag pattern (false, true, false) appears only on this key column, which is also the
    /// only column property here without a setter. The typeof(Guid) must stay in step with the
    /// DBDataType attribute and the type passed to GetColumnValue.
    /// </summary>
    public static readonly EntityColumn SadHeaderAiStatementIDEntityColumn = new EntityColumn(typeof(SadHeaderAiStatement), "SadHeaderAiStatementID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderAiStatementIDColumn { get { return TypedTable.SadHeaderAiStatementIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid SadHeaderAiStatementID {
      // Read-only. The false flag goes with the plain cast: unboxing a null result to Guid would
      // throw NullReferenceException.
      get { return (Guid)GetColumnValue(SadHeaderAiStatementIDColumn, typeof(Guid), false); }
    }

    /// <summary>
    /// Nullable foreign key. The first flag is true, as for AiStatementID, matching the Guid?
    /// property and the true passed to GetColumnValue.
    /// </summary>
    public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(SadHeaderAiStatement), "SadHeaderID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderIDColumn { get { return TypedTable.SadHeaderIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? SadHeaderID {
      get { return (Guid?)GetColumnValue(SadHeaderIDColumn, typeof(Guid), true); }
      // Writing the ID directly raises no "SadHeader" property-changed event; only the relation
      // setter below raises one.
      set { SetColumnValue(SadHeaderIDColumn, value); }
    }

    public static readonly EntityColumn AiStatementIDEntityColumn = new EntityColumn(typeof(SadHeaderAiStatement), "AiStatementID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn AiStatementIDColumn { get { return TypedTable.AiStatementIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? AiStatementID {
      get { return (Guid?)GetColumnValue(AiStatementIDColumn, typeof(Guid), true); }
      set { SetColumnValue(AiStatementIDColumn, value); }
    }

    /// <summary>
    /// The first flag is false here, matching the non-nullable bool property and the plain (bool)
    /// cast in its getter.
    /// </summary>
    public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(SadHeaderAiStatement), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsDeletedColumn { get { return TypedTable.IsDeletedColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsDeleted {
      get { return (bool)GetColumnValue(IsDeletedColumn, typeof(bool), false); }
      set { SetColumnValue(IsDeletedColumn, value); }
    }

    [RelationProperty("SadHeader_SadHeaderAiStatement", QueryDirection.ParentQuery)]
    public virtual SadHeader SadHeader {
      // Fetches the parent through the SadHeader_SadHeaderAiStatement relation with the
      // persistence manager's default query strategy. The parent found depends on SadHeaderID,
      // which the setter writes.
      get { return GetParent<SadHeader>(EntityRelations.SadHeader_SadHeaderAiStatement, PersistenceManager.DefaultQueryStrategy); }
      set {
        // A null parent clears the foreign key with SetNull. Otherwise the overload receives the
        // parent entity and that parent's SadHeaderIDColumn, the key the foreign key is filled
        // from.
        if (value == null) { SetNull(SadHeaderIDColumn); } else { SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn); }
        // Raised after either branch, under the relation property's name rather than the column's,
        // so bindings on SadHeader refresh even when the key was cleared.
        OnPropertyChanged(new PropertyChangedEventArgs("SadHeader"));
      }
    }

    [RelationProperty("AIStatement_SadHeaderAiStatement", QueryDirection.ParentQuery)]
    public virtual AIStatement AIStatement {
      get { return GetParent<AIStatement>(EntityRelations.AIStatement_SadHeaderAiStatement, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Same pattern as SadHeader. Note the casing: this row's column is AiStatementIDColumn
        // while the parent's key column is AIStatementIDColumn, and each must match its own class.
        if (value == null) { SetNull(AiStatementIDColumn); } else { SetColumnValue(AiStatementIDColumn, value, value.AIStatementIDColumn); }
        OnPropertyChanged(new PropertyChangedEventArgs("AIStatement"));
      }
    }
  }
}
