// Written for 202: the generated pieces of the DeclarationConfiguration entity that the first commit lacks (DeclarationConfigurationDataRow), in the form of the
// generated entities beside them; the DataRow holds the columns its DataTable in this part names, typed as 020's DeclarationConfigurationDataRow types them.
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The columns of the <see cref="DeclarationConfiguration"/> entity.</summary>
  [Serializable]
  public abstract class DeclarationConfigurationDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// Takes the DataRowBuilder that System.Data passes to row constructors; the class is abstract,
    /// so rows are built as a derived entity type by their table.
    /// </summary>
    protected DeclarationConfigurationDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Casts the owning Table to the typed table, hiding the base member with new; every column
    /// property below reads its DataColumn through this cast, so it throws InvalidCastException if
    /// the row sits in another table type.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new DeclarationConfigurationDataTable TypedTable { get { return (DeclarationConfigurationDataTable)Table; } }

    /// <summary>
    /// Static, so the type is available without a row; it hides the base method of the same name.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(DeclarationConfigurationDataTable); }

    /// <summary>
    /// Of the four entity columns, the ID is the only one with the second flag set, and
    /// CfspStartDate, the only nullable property, is the only one with the first flag set.
    /// </summary>
    public static readonly EntityColumn DeclarationConfigurationIDEntityColumn = new EntityColumn(typeof(DeclarationConfiguration), "DeclarationConfigurationID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationConfigurationIDColumn { get { return TypedTable.DeclarationConfigurationIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid DeclarationConfigurationID {
      // No setter, so the ID can't be changed through this property; unboxing to Guid needs a
      // non-null column value.
      get { return (Guid)GetColumnValue(DeclarationConfigurationIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn UseItemFavouritesEntityColumn = new EntityColumn(typeof(DeclarationConfiguration), "UseItemFavourites", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn UseItemFavouritesColumn { get { return TypedTable.UseItemFavouritesColumn; } }

    [DBDataType(typeof(Boolean))]
    public virtual Boolean UseItemFavourites {
      get { return (Boolean)GetColumnValue(UseItemFavouritesColumn, typeof(Boolean), false); }
      // The setter hands the value to SetColumnValue on the same DataColumn the getter reads.
      set { SetColumnValue(UseItemFavouritesColumn, value); }
    }

    public static readonly EntityColumn CfspStartDateEntityColumn = new EntityColumn(typeof(DeclarationConfiguration), "CfspStartDate", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CfspStartDateColumn { get { return TypedTable.CfspStartDateColumn; } }

    [DBDataType(typeof(DateTime))]
    public virtual DateTime? CfspStartDate {
      // Passes true and casts to DateTime?, so a null result comes back as null where the
      // non-nullable casts in the other getters would throw.
      get { return (DateTime?)GetColumnValue(CfspStartDateColumn, typeof(DateTime), true); }
      // A null value is passed through to SetColumnValue unchanged.
      set { SetColumnValue(CfspStartDateColumn, value); }
    }

    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(DeclarationConfiguration), "RowVersion", typeof(Int32), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(Int32))]
    public virtual Int32 RowVersion {
      get { return (Int32)GetColumnValue(RowVersionColumn, typeof(Int32), false); }
      // Unlike the ID, RowVersion has a setter, so callers can write it like any other column.
      set { SetColumnValue(RowVersionColumn, value); }
    }
  }
}
