// Written for 202: the generated pieces of the DeclarationType entity that the first commit lacks (DeclarationTypeDataRow), in the form of the
// generated entities beside them; the DataRow holds the columns its DataTable in this part names, typed as 020's DeclarationTypeDataRow types them.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The columns of the <see cref="DeclarationType"/> entity.</summary>
  [Serializable]
  public abstract class DeclarationTypeDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Abstract, so rows are built as the DeclarationType subclass; its table type is the one
    /// GetTableType names.
    /// </summary>
    protected DeclarationTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts Table to DeclarationTypeDataTable; a row placed in a table of any other type throws
    /// InvalidCastException here and in every column property that goes through it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new DeclarationTypeDataTable TypedTable { get { return (DeclarationTypeDataTable)Table; } }

    /// <summary>
    /// Static and hidden with new, not overridden, so the type named at the call site decides which
    /// GetTableType runs.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(DeclarationTypeDataTable); }

    /// <summary>
    /// In each EntityColumn here the first flag matches the nullable flag the getter passes to
    /// GetColumnValue, and the second is set only on DeclarationTypeID, the one column exposed
    /// without a setter.
    /// </summary>
    public static readonly EntityColumn DeclarationTypeIDEntityColumn = new EntityColumn(typeof(DeclarationType), "DeclarationTypeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationTypeIDColumn { get { return TypedTable.DeclarationTypeIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid DeclarationTypeID {
      // Read-only through this class, so the key is never assigned here.
      get { return (Guid)GetColumnValue(DeclarationTypeIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn CustomsAuthorityIDEntityColumn = new EntityColumn(typeof(DeclarationType), "CustomsAuthorityID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CustomsAuthorityIDColumn { get { return TypedTable.CustomsAuthorityIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid? CustomsAuthorityID {
      // Nullable: an empty column reads as a Guid? with no value. Only the raw id is exposed; this
      // class has no relation property that loads the authority row.
      get { return (Guid?)GetColumnValue(CustomsAuthorityIDColumn, typeof(Guid), true); }
      set { SetColumnValue(CustomsAuthorityIDColumn, value); }
    }

    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(DeclarationType), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn { get { return TypedTable.CodeColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Code {
      // The getter passes false as its nullable flag, unlike CustomsAuthorityID and ModifiedOn in
      // this class, and casts straight to string.
      get { return (string)GetColumnValue(CodeColumn, typeof(string), false); }
      set { SetColumnValue(CodeColumn, value); }
    }

    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(DeclarationType), "Name", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn { get { return TypedTable.NameColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Name {
      // Same non-nullable string pattern as Code; the setter passes the value to SetColumnValue
      // unchanged.
      get { return (string)GetColumnValue(NameColumn, typeof(string), false); }
      set { SetColumnValue(NameColumn, value); }
    }

    public static readonly EntityColumn IsImportEntityColumn = new EntityColumn(typeof(DeclarationType), "IsImport", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsImportColumn { get { return TypedTable.IsImportColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsImport {
      // IsImport, IsExport, RequiresCcsukInventoryRecord and IsRemoval are separate columns, so a
      // row can hold any combination of them; nothing in this class ties one to another.
      get { return (bool)GetColumnValue(IsImportColumn, typeof(bool), false); }
      set { SetColumnValue(IsImportColumn, value); }
    }

    public static readonly EntityColumn IsExportEntityColumn = new EntityColumn(typeof(DeclarationType), "IsExport", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsExportColumn { get { return TypedTable.IsExportColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsExport {
      get { return (bool)GetColumnValue(IsExportColumn, typeof(bool), false); }
      set { SetColumnValue(IsExportColumn, value); }
    }

    public static readonly EntityColumn RequiresCcsukInventoryRecordEntityColumn = new EntityColumn(typeof(DeclarationType), "RequiresCcsukInventoryRecord", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RequiresCcsukInventoryRecordColumn { get { return TypedTable.RequiresCcsukInventoryRecordColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool RequiresCcsukInventoryRecord {
      // An independent flag, written straight through SetColumnValue with no check against the
      // other flags.
      get { return (bool)GetColumnValue(RequiresCcsukInventoryRecordColumn, typeof(bool), false); }
      set { SetColumnValue(RequiresCcsukInventoryRecordColumn, value); }
    }

    public static readonly EntityColumn IsRemovalEntityColumn = new EntityColumn(typeof(DeclarationType), "IsRemoval", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsRemovalColumn { get { return TypedTable.IsRemovalColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool IsRemoval {
      get { return (bool)GetColumnValue(IsRemovalColumn, typeof(bool), false); }
      set { SetColumnValue(IsRemovalColumn, value); }
    }

    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(DeclarationType), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      // Nullable in this entity, unlike DepHeader's ModifiedOn. Nothing in this class updates it
      // when other columns change.
      get { return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }

    /// <summary>The OLI DeclarationType (a reference-data row; its key as 020's DeclarationTypeDataRow names it).</summary>
    public static DeclarationType OLI(PersistenceManager pManager) {
      // Looks the row up by a fixed key through the given manager on every call; nothing is
      // cached. A null manager throws NullReferenceException, and a null result from GetEntity
      // comes back as null, since casting null does not throw.
      return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "2d58fd59-7cfc-46ba-a018-a31c00ee9126", true));
    }

    /// <summary>The SFD DeclarationType (a reference-data row; its key as 020's DeclarationTypeDataRow names it).</summary>
    public static DeclarationType SFD(PersistenceManager pManager) {
      // Same lookup as OLI with a different fixed key; the key string is not derived from anything
      // in this class, so it has to stay in step with the stored row.
      return (DeclarationType)pManager.GetEntity(new PrimaryKey(typeof(DeclarationType), "10b4dd5a-ed99-4484-84c2-9aee00bd31cd", true));
    }
  }
}
