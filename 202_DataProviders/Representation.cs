// Written for 202: the generated pieces of the Representation entity that the first commit lacks (RepresentationDataRow), in the form of the
// generated entities beside them; the DataRow holds the columns its DataTable in this part names, typed as 020's RepresentationDataRow types them.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The columns of the <see cref="Representation"/> entity.</summary>
  [Serializable]
  public abstract class RepresentationDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// The class is abstract and its constructor is protected, so only a derived entity type can
    /// create a row; the builder goes to the base row unchanged.
    /// </summary>
    protected RepresentationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts the untyped Table to RepresentationDataTable. A row held by any other table type
    /// throws InvalidCastException here, and every column accessor below reads through this cast.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new RepresentationDataTable TypedTable { get { return (RepresentationDataTable)Table; } }

    /// <summary>
    /// Static and declared with new, so the result depends on the type named at the call: calling
    /// it through RepresentationDataRow gives RepresentationDataTable, not the base table type.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(RepresentationDataTable); }

    /// <summary>
    /// In this file the fourth constructor argument follows the property's nullability: it is true
    /// only for ModifiedOn, whose property is DateTime?. The fifth argument is true only for this
    /// ID column.
    /// </summary>
    public static readonly EntityColumn RepresentationIDEntityColumn = new EntityColumn(typeof(Representation), "RepresentationID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RepresentationIDColumn { get { return TypedTable.RepresentationIDColumn; } }

    /// <summary>
    /// The property has a getter but no setter, so the key cannot be written through this class.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid RepresentationID {
      get { return (Guid)GetColumnValue(RepresentationIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn ValueEntityColumn = new EntityColumn(typeof(Representation), "Value", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ValueColumn { get { return TypedTable.ValueColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Value {
      // The false argument matches the non-nullable flag on ValueEntityColumn; a null reference
      // still fits the string cast.
      get { return (string)GetColumnValue(ValueColumn, typeof(string), false); }
      set { SetColumnValue(ValueColumn, value); }
    }

    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(Representation), "Description", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn { get { return TypedTable.DescriptionColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Description {
      get { return (string)GetColumnValue(DescriptionColumn, typeof(string), false); }
      set { SetColumnValue(DescriptionColumn, value); }
    }

    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Representation), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion {
      // This unboxes to a plain Int32. The column must hold a value, because unboxing a null
      // object throws NullReferenceException.
      get { return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(Representation), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ModifiedOnColumn { get { return TypedTable.ModifiedOnColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? ModifiedOn {
      // Passing true and casting to DateTime? lets a missing value come back as null instead of
      // failing the cast.
      get { return (DateTime?)GetColumnValue(ModifiedOnColumn, typeof(DateTime), true); }
      set { SetColumnValue(ModifiedOnColumn, value); }
    }
  }
}
