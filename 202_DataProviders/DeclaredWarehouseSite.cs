// Written for 202: the generated pieces of the DeclaredWarehouseSite entity that the first commit lacks (DeclaredWarehouseSite, DeclaredWarehouseSiteDataTable, DeclaredWarehouseSiteDataRow), in the form of the
// generated entities beside them; the columns are those of the same table in 020's DeclaredWarehouseSiteDataRow that this part uses; relation properties: those the callers use (WarehouseSite).
namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;

  /// <summary>The DeclaredWarehouseSite entity (its generated DataRow holds the columns).</summary>
  [Serializable]
  public sealed class DeclaredWarehouseSite : DeclaredWarehouseSiteDataRow {
    /// <summary>
    /// Private, so only code inside this class can use it; it chains to the builder constructor
    /// with null.
    /// </summary>
    private DeclaredWarehouseSite() : this(null) { }

    /// <summary>
    /// Called by the table's NewRowFromBuilder with the builder the DataTable supplies.
    /// </summary>
    public DeclaredWarehouseSite(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    /// <summary>Records the warehouse site a SAD header declares.</summary>
    internal static DeclaredWarehouseSite Create(SadHeader sadHeader, WarehouseSite warehouseSite) {
      // Creates the row through the base Create using the header's own persistence manager, so the
      // new row sits in the same manager as the header. Both arguments are dereferenced, so
      // passing null for either throws NullReferenceException.
      var declaredSite = Create<DeclaredWarehouseSite>(sadHeader.PersistenceManager);
      // Links by raw ids rather than through the WarehouseSite relation property, so the setter's
      // "WarehouseSite" change event is not raised here.
      declaredSite.SadHeaderID = sadHeader.SadHeaderID;
      // Takes the site's SiteID, the same value the WarehouseSite setter copies from SiteIDColumn,
      // so both ways of linking store the same id.
      declaredSite.WarehouseSiteID = warehouseSite.SiteID;
      // DeclarationWarehouseSiteID is not assigned here, and this class has no setter for it.
      return declaredSite;
    }
  }

  /// <summary>The table of the <see cref="DeclaredWarehouseSite"/> entities (Declaration.DeclaredWarehouseSite).</summary>
  [Serializable]
  [BindingBrowsable(false)]
  public class DeclaredWarehouseSiteDataTable : DeclarationBusinessObjectBaseDataTable, IRdbTable {
    public DeclaredWarehouseSiteDataTable() { }

    protected DeclaredWarehouseSiteDataTable(System.Runtime.Serialization.SerializationInfo pInfo, System.Runtime.Serialization.StreamingContext pContext)
      : base(pInfo, pContext) { }

    /// <summary>
    /// Every row this table creates through DataTable.NewRow is built here as a
    /// DeclaredWarehouseSite.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) { return new DeclaredWarehouseSite(pRowBuilder); }

    protected override Type GetRowType() { return typeof(DeclaredWarehouseSite); }

    /// <summary>
    /// The key column's name starts with DeclarationWarehouseSite rather than the class name, and
    /// it has to match the EntityColumn string exactly.
    /// </summary>
    public DataColumn DeclarationWarehouseSiteIDColumn { get { return GetColumn("DeclarationWarehouseSiteID"); } }

    public DataColumn SadHeaderIDColumn { get { return GetColumn("SadHeaderID"); } }

    public DataColumn WarehouseSiteIDColumn { get { return GetColumn("WarehouseSiteID"); } }

    /// <summary>
    /// Maps the table to owner Declaration and table DeclaredWarehouseSite in the relational store.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      RdbTableMappingInfo info = new RdbTableMappingInfo(this);
      info.SourceOwnerName = "Declaration";
      info.SourceTableName = "DeclaredWarehouseSite";
      return info;
    }
  }

  /// <summary>The columns of the <see cref="DeclaredWarehouseSite"/> entity.</summary>
  [Serializable]
  public abstract class DeclaredWarehouseSiteDataRow : DeclarationBusinessObjectBase, IRdbEntity {
    protected DeclaredWarehouseSiteDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) { }

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new DeclaredWarehouseSiteDataTable TypedTable { get { return (DeclaredWarehouseSiteDataTable)Table; } }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() { return typeof(DeclaredWarehouseSiteDataTable); }

    /// <summary>
    /// Here too the first flag matches the getter's nullable flag and the second is set only on
    /// this key column, which has no setter.
    /// </summary>
    public static readonly EntityColumn DeclarationWarehouseSiteIDEntityColumn = new EntityColumn(typeof(DeclaredWarehouseSite), "DeclarationWarehouseSiteID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DeclarationWarehouseSiteIDColumn { get { return TypedTable.DeclarationWarehouseSiteIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid DeclarationWarehouseSiteID {
      get { return (Guid)GetColumnValue(DeclarationWarehouseSiteIDColumn, typeof(Guid), false); }
    }

    public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(DeclaredWarehouseSite), "SadHeaderID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderIDColumn { get { return TypedTable.SadHeaderIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid SadHeaderID {
      // Non-nullable: the getter passes false and unboxes straight to Guid. No relation property
      // exposes the header, so Create sets it only as a raw id.
      get { return (Guid)GetColumnValue(SadHeaderIDColumn, typeof(Guid), false); }
      set { SetColumnValue(SadHeaderIDColumn, value); }
    }

    public static readonly EntityColumn WarehouseSiteIDEntityColumn = new EntityColumn(typeof(DeclaredWarehouseSite), "WarehouseSiteID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);

    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn WarehouseSiteIDColumn { get { return TypedTable.WarehouseSiteIDColumn; } }

    [DBDataType(typeof(Guid))]
    public virtual Guid WarehouseSiteID {
      // Non-nullable, like SadHeaderID; it is written either by Create or by the WarehouseSite
      // setter below.
      get { return (Guid)GetColumnValue(WarehouseSiteIDColumn, typeof(Guid), false); }
      set { SetColumnValue(WarehouseSiteIDColumn, value); }
    }

    [RelationProperty("WarehouseSite_DeclaredWarehouseSite", QueryDirection.ParentQuery)]
    public virtual WarehouseSite WarehouseSite {
      get { return GetParent<WarehouseSite>(EntityRelations.WarehouseSite_DeclaredWarehouseSite, PersistenceManager.DefaultQueryStrategy); }
      set {
        // A null value goes to SetNull on WarehouseSiteID; otherwise the parent's SiteIDColumn
        // value is copied into it.
        if (value == null) { SetNull(WarehouseSiteIDColumn); } else { SetColumnValue(WarehouseSiteIDColumn, value, value.SiteIDColumn); }
        // Raised on every assignment, whether or not the id changed.
        OnPropertyChanged(new PropertyChangedEventArgs("WarehouseSite"));
      }
    }
  }
}
