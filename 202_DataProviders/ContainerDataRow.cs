// Written for 202: the generated pieces of the Container entity that the first commit lacks (ContainerDataRow), in the form of the
// generated entities beside them; the DataRow holds the columns its DataTable in this part names, typed as 020's ContainerDataRow types them; relation properties: those the callers use (Item).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The columns of the <see cref="Container"/> entity.</summary>
  [Serializable]
  public abstract class ContainerDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    /// <summary>
    /// The class is abstract, so the builder reaches this constructor only through a concrete
    /// entity subclass, and it goes unchanged to the base row.
    /// </summary>
    protected ContainerDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>
    /// Hides the base TypedTable with a cast to ContainerDataTable. Every Column property below
    /// reads through this cast, so a row placed in a table of another type throws
    /// InvalidCastException on its first column access.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ContainerDataTable TypedTable { get { return (ContainerDataTable)Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(ContainerDataTable); }

    /// <summary>
    /// In this class the first flag is false for every column. The second flag is true only for
    /// ContainerID, which is also the only column here without a setter.
    /// </summary>
    public static readonly EntityColumn ContainerIDEntityColumn = new EntityColumn(typeof(Container), "ContainerID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ContainerIDColumn { get { return TypedTable.ContainerIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid ContainerID {
      // The value is unboxed to a non-nullable Guid, so a null result from GetColumnValue would
      // throw rather than come back as null.
      get { return (Guid)GetColumnValue(ContainerIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn ItemIDEntityColumn = new EntityColumn(typeof(Container), "ItemID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ItemIDColumn { get { return TypedTable.ItemIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid ItemID {
      get { return (Guid)GetColumnValue(ItemIDColumn, typeof(Guid), false); }
      // This writes the key directly. Unlike the Item setter below, it raises no Item change
      // notification of its own.
      set { SetColumnValue(ItemIDColumn, value); }
    }

    public static readonly EntityColumn NumberEntityColumn = new EntityColumn(typeof(Container), "Number", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NumberColumn { get { return TypedTable.NumberColumn; } }

    [DBDataType(typeof(string))]
    public virtual string Number {
      get { return (string)GetColumnValue(NumberColumn, typeof(string), false); }
      set { SetColumnValue(NumberColumn, value); }
    }

    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Container), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn RowVersionColumn { get { return TypedTable.RowVersionColumn; } }

    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get { return (int)GetColumnValue(RowVersionColumn, typeof(int), false); }
      set { SetColumnValue(RowVersionColumn, value); }
    }

    [RelationProperty("Item_Container", QueryDirection.ParentQuery)]
    public virtual Item Item {
      // Each get resolves the parent through the Item_Container relation, using the persistence
      // manager's default query strategy. The row holds no cached reference to the parent.
      get { return GetParent<Item>(EntityRelations.Item_Container, PersistenceManager.DefaultQueryStrategy); }
      set {
        // A null value clears the foreign key column. Otherwise the setter copies the key from the
        // given item's ItemID column into this row's ItemID column, so the two rows end up linked
        // by value.
        if (value == null) { SetNull(ItemIDColumn); } else { SetColumnValue(ItemIDColumn, value, value.ItemIDColumn); }
        // This runs after either branch, so bindings on Item refresh whether the link was set or
        // cleared.
        OnPropertyChanged(new PropertyChangedEventArgs("Item"));
      }
    }
  }
}
