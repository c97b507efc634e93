/*
 * Typed row for a container record that belongs to one unloading-remarks item. It holds its own
 * Guid key, the item's Guid key and a container number. Every getter first offers the read to
 * GetInterceptor and falls back to a private Impl method that reads the column. Every setter
 * offers the write to SetInterceptor and calls its Impl method only when that returns false.
 * Column objects come from the owning typed table, so the row must sit in an
 * NctsUnloadingRemarksItemContainerDataTable. The parent item is resolved through a named
 * relation, and assigning it writes the foreign key column.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.Data;
  using System.Data.Common;
  using System.ComponentModel;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  /// <summary>
  /// strongly typed DataRow for the EntityModel entity type 'NctsUnloadingRemarksItemContainer'.
  /// </summary>
  // Disable the warning about XML comments missing for public types.
  #pragma warning disable 1591
  [Serializable]
  public abstract class NctsUnloadingRemarksItemContainerDataRow : CYRETIXBusinessObject, IRdbEntity
 {
    /// <summary>
    /// Static column descriptors for the three columns; they differ only in name and type, except
    /// that the container ID column passes true as the second of its three boolean flags.
    /// </summary>
    public static readonly EntityColumn NctsUnloadingRemarksItemContainerIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksItemContainer), "NctsUnloadingRemarksItemContainerID", typeof(global::System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NctsUnloadingRemarksItemIDEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksItemContainer), "NctsUnloadingRemarksItemID", typeof(global::System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ContainerNumberEntityColumn = new EntityColumn(typeof(NctsUnloadingRemarksItemContainer), "ContainerNumber", typeof(global::System.String), false, false, false, DataSourceAccessType.ReadWrite);

    protected NctsUnloadingRemarksItemContainerDataRow(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
    /// <summary>
    /// Gets the typed table that this <see cref="NctsUnloadingRemarksItemContainerDataRow" /> belongs to.
    /// </summary>
    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new NctsUnloadingRemarksItemContainerDataTable TypedTable {
      get {
        // Casts the base Table, so it throws InvalidCastException if the row is attached to a
        // table of any other type.
        return (NctsUnloadingRemarksItemContainerDataTable)this.Table;
      }
    }
    /// <summary>
    /// Returns the type of the table that this row belongs to.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType() {
      return typeof(NctsUnloadingRemarksItemContainerDataTable);
    }

    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {
        return "";
      }
    }

    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {
        return false;
      }
    }

    /// <summary>
    /// Parent item reached through the relation named in the attribute, queried in the parent
    /// direction; the foreign key behind it is the NctsUnloadingRemarksItemID column.
    /// </summary>
    [RelationProperty("NctsUnloadingRemarksItem_NctsUnloadingRemarksItemContainer", QueryDirection.ParentQuery)]
    public virtual NctsUnloadingRemarksItem NctsUnloadingRemarksItem {
      get {
        NctsUnloadingRemarksItem value;
        // When GetInterceptor returns true, its out value is returned as is; otherwise the
        // column-backed Impl method is called directly.
        if (GetInterceptor<NctsUnloadingRemarksItem>("NctsUnloadingRemarksItem", GetNctsUnloadingRemarksItemImpl, out value)) {
          return value;
        } else {
          return GetNctsUnloadingRemarksItemImpl();
        }
      }
      set {
        // SetInterceptor receives the Impl method as a delegate; only a false result makes this
        // setter call it, so on true this code writes nothing itself.
        if (!SetInterceptor<NctsUnloadingRemarksItem>("NctsUnloadingRemarksItem", value, SetNctsUnloadingRemarksItemImpl)) {
          SetNctsUnloadingRemarksItemImpl(value);
        }
      }
    }
    private NctsUnloadingRemarksItem GetNctsUnloadingRemarksItemImpl() {
      // The lookup uses the row's PersistenceManager and its default query strategy, so a null
      // PersistenceManager throws NullReferenceException here.
      return GetParent<NctsUnloadingRemarksItem>(EntityRelations.NctsUnloadingRemarksItem_NctsUnloadingRemarksItemContainer, this.PersistenceManager.DefaultQueryStrategy);
    }
    private void SetNctsUnloadingRemarksItemImpl(NctsUnloadingRemarksItem value) {
      // A null value clears the foreign key column with SetNull; otherwise the parent row and its
      // own ID column are passed, so the key is taken from the parent.
      if ((((NctsUnloadingRemarksItem)(value)) == null)) {
        SetNull(this.NctsUnloadingRemarksItemIDColumn);
      } else {
        SetColumnValue(this.NctsUnloadingRemarksItemIDColumn, value, value.NctsUnloadingRemarksItemIDColumn);
      }
      // Raised after either branch under the navigation property's name; setting
      // NctsUnloadingRemarksItemID directly only calls SetColumnValue and raises no such event.
      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("NctsUnloadingRemarksItem"));
    }
    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsUnloadingRemarksItemContainerIDColumn {
      get {
        return TypedTable.NctsUnloadingRemarksItemContainerIDColumn;
      }
    }

    [FensaFen.Util.DBDataType(typeof(global::System.Guid))]
    public virtual System.Guid NctsUnloadingRemarksItemContainerID {
      get {
        global::System.Guid value;
        if (GetInterceptor<global::System.Guid>("NctsUnloadingRemarksItemContainerID", GetNctsUnloadingRemarksItemContainerIDImpl, out value)) {
          return value;
        } else {
          return GetNctsUnloadingRemarksItemContainerIDImpl();
        }
      }
    }
    private global::System.Guid GetNctsUnloadingRemarksItemContainerIDImpl() {
      // The result of GetColumnValue is unboxed to Guid, so a null return would throw
      // NullReferenceException rather than yield Guid.Empty.
      return ((System.Guid)(this.GetColumnValue(this.NctsUnloadingRemarksItemContainerIDColumn, typeof(System.Guid), false)));
    }
    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NctsUnloadingRemarksItemIDColumn {
      get {
        return TypedTable.NctsUnloadingRemarksItemIDColumn;
      }
    }

    [FensaFen.Util.DBDataType(typeof(global::System.Guid))]
    public virtual global::System.Guid NctsUnloadingRemarksItemID {
      get {
        global::System.Guid value;
        if (GetInterceptor<global::System.Guid>("NctsUnloadingRemarksItemID", GetNctsUnloadingRemarksItemIDImpl, out value)) {
          return value;
        } else {
          return GetNctsUnloadingRemarksItemIDImpl();
        }
      }
      set {
        if (!SetInterceptor<global::System.Guid>("NctsUnloadingRemarksItemID", value, SetNctsUnloadingRemarksItemIDImpl)) {
          SetNctsUnloadingRemarksItemIDImpl(value);
        }
      }
    }
    private global::System.Guid GetNctsUnloadingRemarksItemIDImpl() {
      return ((System.Guid)(this.GetColumnValue(this.NctsUnloadingRemarksItemIDColumn, typeof(System.Guid), false)));
    }
    private void SetNctsUnloadingRemarksItemIDImpl(System.Guid value) {
      SetColumnValue(this.NctsUnloadingRemarksItemIDColumn, value);
    }
    [FensaFen.Util.BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn ContainerNumberColumn {
      get {
        return TypedTable.ContainerNumberColumn;
      }
    }

    /// <summary>
    /// MaxTextLength(17) is attribute metadata only; the setter below performs no length check
    /// before calling SetColumnValue.
    /// </summary>
    [FensaFen.Util.DBDataType(typeof(System.String)), FensaFen.Util.MaxTextLength(17)]
    public virtual global::System.String ContainerNumber {
      get {
        global::System.String value;
        if (GetInterceptor<global::System.String>("ContainerNumber", GetContainerNumberImpl, out value)) {
          return value;
        } else {
          return GetContainerNumberImpl();
        }
      }
      set {
        if (!SetInterceptor<global::System.String>("ContainerNumber", value, SetContainerNumberImpl)) {
          SetContainerNumberImpl(value);
        }
      }
    }
    private global::System.String GetContainerNumberImpl() {
      // Cast to String rather than unboxed, so unlike the Guid getters a null result passes
      // through as null.
      return ((String)(this.GetColumnValue(this.ContainerNumberColumn, typeof(String), false)));
    }
    private void SetContainerNumberImpl(System.String value) {
      SetColumnValue(this.ContainerNumberColumn, value);
    }
  }
  #pragma warning restore 1591
}
