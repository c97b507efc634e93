// Written for 202: the generated pieces of the TaxType entity that the first commit lacks (TaxTypeDataRow), in the form of the
// generated entities beside them; the DataRow holds the columns its DataTable in this part names, typed as 020's TaxTypeDataRow types them.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The columns of the <see cref="TaxType"/> entity.</summary>
  [Serializable]
  public abstract class TaxTypeDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Only derived types can build a row. The builder goes straight to
    /// DeclarationBusinessObjectBase, and no column is read or written here.
    /// </summary>
    protected TaxTypeDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// This hides the base TypedTable by casting Table to TaxTypeDataTable. If the row sits in a
    /// table of any other type, this cast fails with an InvalidCastException, and so does every
    /// column accessor below, because they all go through it.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new TaxTypeDataTable TypedTable { get { return (TaxTypeDataTable)Table; } }

    /// <summary>
    /// The method is static and declared with new, so the class name at the call site picks the
    /// version. Calling it on the base class name returns the base result, not TaxTypeDataTable.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(TaxTypeDataTable); }

    /// <summary>
    /// This describes the TaxTypeID column to the persistence layer. Across these types the first
    /// flag is true exactly for the nullable properties. The second flag is true only for the key
    /// columns, which are also the only properties without a setter.
    /// </summary>
    public static readonly EntityColumn TaxTypeIDEntityColumn = new EntityColumn(typeof(TaxType), "TaxTypeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn TaxTypeIDColumn { get { return TypedTable.TaxTypeIDColumn; } }

    /// <summary>
    /// The key has no setter, so nothing in this type assigns it. The direct unboxing cast relies
    /// on GetColumnValue returning a boxed Guid; a null return would throw.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid TaxTypeID {
      get { return (Guid)GetColumnValue(TaxTypeIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(TaxType), "Code", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn { get { return TypedTable.CodeColumn; } }

    /// <summary>
    /// Code is marked non-nullable in both the EntityColumn and the GetColumnValue flag. Because
    /// string is a reference type, the cast still passes a null through without an exception.
    /// </summary>
    [DBDataType(typeof(string))]
    public virtual string Code {
      get { return (string)GetColumnValue(CodeColumn, typeof(string), false); }
      set { SetColumnValue(CodeColumn, value); }
    }

    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(TaxType), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Description {
      get { return (string)GetColumnValue(DescriptionColumn, typeof(string), false); }
      set { SetColumnValue(DescriptionColumn, value); }
    }

    public static readonly EntityColumn IsImportEntityColumn = new EntityColumn(typeof(TaxType), "IsImport", typeof(bool), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsImportColumn { get { return TypedTable.IsImportColumn; } }

    /// <summary>
    /// IsImport is nullable. The cast to bool? turns a null from GetColumnValue into null rather
    /// than false, so callers need to handle three states.
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool? IsImport {
      get { return (bool?)GetColumnValue(IsImportColumn, typeof(bool), true); }
      set { SetColumnValue(IsImportColumn, value); }
    }

    /// <summary>
    /// IsExport is a separate column from IsImport and nothing here links the two. A tax type can
    /// therefore be flagged as import, export, both or neither.
    /// </summary>
    public static readonly EntityColumn IsExportEntityColumn = new EntityColumn(typeof(TaxType), "IsExport", typeof(bool), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsExportColumn { get { return TypedTable.IsExportColumn; } }

    [DBDataType(typeof(bool))]
    public virtual bool? IsExport {
      get { return (bool?)GetColumnValue(IsExportColumn, typeof(bool), true); }
      set { SetColumnValue(IsExportColumn, value); }
    }

    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(TaxType), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

    /// <summary>
    /// ModifiedOn is the only date column on TaxType and it is nullable, so reading it needs a
    /// HasValue check before using Value.
    /// </summary>
    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      get { return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }
  }
}
