// Written for 202: the generated pieces of the SadHeaderDocument entity that the first commit lacks (SadHeaderDocument, SadHeaderDocumentDataTable, SadHeaderDocumentDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's SadHeaderDocumentDataRow that this part uses; relation properties: those the callers use (Document, SadHeader).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The SadHeaderDocument entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class SadHeaderDocument : SadHeaderDocumentDataRow {
    /// <summary>
    /// Parameterless constructor that forwards a null row builder to the public constructor.
    /// Because it is private, only code inside this class can call it.
    /// </summary>
    private SadHeaderDocument() : this(null) { }

    /// <summary>
    /// The table calls this constructor from NewRowFromBuilder whenever it creates a row. The
    /// builder goes straight to the DataRow base.
    /// </summary>
    public SadHeaderDocument(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
  }

  /// <summary>The table of the <see cref="SadHeaderDocument"/> entities (Declaration.SadHeaderDocument).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class SadHeaderDocumentDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    /// <summary>
    /// No columns are declared here. Each column accessor below looks its column up by name through
    /// GetColumn.
    /// </summary>
    public SadHeaderDocumentDataTable() { }

    /// <summary>
    /// Deserialization constructor in the standard ISerializable form. It hands the serialized
    /// state to the base table.
    /// </summary>
    protected SadHeaderDocumentDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Row factory: every row this table creates is a SadHeaderDocument. It must stay in step with
    /// GetRowType below.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new SadHeaderDocument(pRowBuilder); }

    /// <summary>
    /// Reports the same row type that NewRowFromBuilder builds. Changing one without the other
    /// would let them disagree.
    /// </summary>
    protected override Type GetRowType() { return typeof(SadHeaderDocument); }

    /// <summary>
    /// The column is found by a string name, so each name here must match the name given to the
    /// matching EntityColumn field of SadHeaderDocumentDataRow.
    /// </summary>
    public DataColumn SadHeaderDocumentIDColumn { get { return GetColumn("SadHeaderDocumentID"); } }

    public DataColumn SadHeaderIDColumn { get { return GetColumn("SadHeaderID"); } }

    public DataColumn DocumentIDColumn { get { return GetColumn("DocumentID"); } }

    public DataColumn IsDeletedColumn { get { return GetColumn("IsDeleted"); } }

    /// <summary>
    /// Maps this table to its database source, owner "Declaration" and table "SadHeaderDocument".
    /// Both strings must name the real schema and table.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "SadHeaderDocument";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="SadHeaderDocument"/> entity.</summary>
  [Serializable]
  public abstract class SadHeaderDocumentDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// The class is abstract, so this constructor is reached only through a subclass such as
    /// SadHeaderDocument.
    /// </summary>
    protected SadHeaderDocumentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable with a typed one. The cast throws InvalidCastException if the row
    /// belongs to a table of any other type.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new SadHeaderDocumentDataTable TypedTable { get { return (SadHeaderDocumentDataTable)Table; } }

    /// <summary>
    /// Hides the base static method, so a caller asking this row type gets
    /// SadHeaderDocumentDataTable.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(SadHeaderDocumentDataTable); }

    /// <summary>
    /// Describes the key column as a Guid. Its two flags after the type are false then true, the
    /// reverse of the two foreign-key columns below.
    /// </summary>
    public static readonly EntityColumn SadHeaderDocumentIDEntityColumn = new EntityColumn(typeof(SadHeaderDocument), "SadHeaderDocumentID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderDocumentIDColumn { get { return TypedTable.SadHeaderDocumentIDColumn; } }

    /// <summary>
    /// The property has only a getter, so the key cannot be assigned through it. Its read passes
    /// false as the nullable argument.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid SadHeaderDocumentID {
      get { return (Guid)GetColumnValue(SadHeaderDocumentIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(SadHeaderDocument), "SadHeaderID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderIDColumn { get { return TypedTable.SadHeaderIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? SadHeaderID {
      // The getter passes true as the nullable argument and casts to Guid?. So if GetColumnValue
      // returns null, the result is a null Guid? rather than an exception.
      get { return (Guid?)GetColumnValue(SadHeaderIDColumn, typeof(Guid), true); }
      // This setter writes the raw key and raises no "SadHeader" change event itself, unlike the
      // SadHeader relation setter below.
      set { SetColumnValue(SadHeaderIDColumn, value); }
    }

    public static readonly EntityColumn DocumentIDEntityColumn = new EntityColumn(typeof(SadHeaderDocument), "DocumentID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DocumentIDColumn { get { return TypedTable.DocumentIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? DocumentID {
      get { return (Guid?)GetColumnValue(DocumentIDColumn, typeof(Guid), true); }
      set { SetColumnValue(DocumentIDColumn, value); }
    }

    public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(SadHeaderDocument), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsDeletedColumn { get { return TypedTable.IsDeletedColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsDeleted {
      // The getter casts directly to the non-nullable bool, so the column needs to hold a value.
      get { return (bool)GetColumnValue(IsDeletedColumn, typeof(bool), false); }
      set { SetColumnValue(IsDeletedColumn, value); }
    }

    /// <summary>
    /// The relation name in this attribute must match the relation passed to GetParent,
    /// EntityRelations.Document_SadHeaderDocument.
    /// </summary>
    [RelationProperty("Document_SadHeaderDocument", QueryDirection.ParentQuery)]
    public virtual Document Document {
      // Looks up the parent Document through that relation, using the persistence manager's
      // default query strategy.
      get { return GetParent<Document>(EntityRelations.Document_SadHeaderDocument, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Assigning null clears DocumentID. Otherwise the parent's DocumentIDColumn value is
        // copied into this row's DocumentID, which is how the link is stored.
        if (value == null) { SetNull(DocumentIDColumn); } else { SetColumnValue(DocumentIDColumn, value, value.DocumentIDColumn); }
        // The event is raised after either branch, once the foreign key already holds the new
        // value.
        OnPropertyChanged(new PropertyChangedEventArgs("Document"));
      }
    }

    [RelationProperty("SadHeader_SadHeaderDocument", QueryDirection.ParentQuery)]
    public virtual SadHeader SadHeader {
      get { return GetParent<SadHeader>(EntityRelations.SadHeader_SadHeaderDocument, PersistenceManager.DefaultQueryStrategy); }
      set {
        // Follows the Document pattern: null clears SadHeaderID, and otherwise the parent
        // SadHeader's key is copied into it.
        if (value == null) { SetNull(SadHeaderIDColumn); } else { SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn); }
        // Raised on both paths, after SadHeaderID has changed.
        OnPropertyChanged(new PropertyChangedEventArgs("SadHeader"));
      }
    }
  }
}
