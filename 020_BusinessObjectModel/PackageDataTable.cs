/*
 * Describes package records for the persistence layer. The table and column mapping go to the
 * "Package" table under the "Declaration" owner in the "default" data source, with RowVersion as
 * the concurrency column. The table creates Package rows and caches its DataColumn objects on
 * first use, and the abstract row base reads and writes through those cached columns. Each row
 * property first offers the access to an interceptor and calls its private Impl method only when
 * the interceptor returns false. Two relation properties resolve the DeclarationItem and
 * PackageKind, and setting either copies the related key into ItemID or KindID.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;

using FensaFen.Util;
using FensaFen.Rdb;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;


namespace CYRETIX.Sequoia.BusinessObjectModel {
  [Serializable]
  [BindingBrowsable(false)]
  public class PackageDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {

    public PackageDataTable() {
    }

    /// <summary>
    /// Rebuilds the table from serialized data; all restoration is left to the base constructor.
    /// </summary>
    protected PackageDataTable(SerializationInfo pInfo, StreamingContext pContext)
      : base(pInfo, pContext) {
    }

    /// <summary>
    /// Every row this table creates is a Package, so GetRowType below must keep returning the same
    /// type.
    /// </summary>
    protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
      return new Package(pRowBuilder);
    }

    protected override Type GetRowType() {
      return typeof(Package);
    }

    /// <summary>
    /// The table always reports the "default" data source key.
    /// </summary>
    public override string DataSourceKeyName {
      get { return @"default"; }
    }

    /// <summary>
    /// Null until the PackageIDColumn getter first runs. From then on it holds the resolved column,
    /// and every later call returns that instance without a new lookup.
    /// </summary>
    private DataColumn mPackageIDColumn;
    public DataColumn PackageIDColumn {
      get {
        if (mPackageIDColumn != null) {
          return mPackageIDColumn;
        }
        // The column is looked up by its name, which must match the "PackageID" entry in
        // CreateTableMappingInfo.
        mPackageIDColumn = base.GetColumn("PackageID", true);
        return mPackageIDColumn;
      }
    }

    private DataColumn mItemIDColumn;
    public DataColumn ItemIDColumn {
      get {
        if (mItemIDColumn != null) {
          return mItemIDColumn;
        }
        mItemIDColumn = base.GetColumn("ItemID", true);
        return mItemIDColumn;
      }
    }

    private DataColumn mNumberOfPackagesColumn;
    public DataColumn NumberOfPackagesColumn {
      get {
        if (mNumberOfPackagesColumn != null) {
          return mNumberOfPackagesColumn;
        }
        mNumberOfPackagesColumn = base.GetColumn("NumberOfPackages", true);
        return mNumberOfPackagesColumn;
      }
    }

    private DataColumn mKindIDColumn;
    public DataColumn KindIDColumn {
      get {
        if (mKindIDColumn != null) {
          return mKindIDColumn;
        }
        mKindIDColumn = base.GetColumn("KindID", true);
        return mKindIDColumn;
      }
    }

    private DataColumn mMarksColumn;
    public DataColumn MarksColumn {
      get {
        if (mMarksColumn != null) {
          return mMarksColumn;
        }
        mMarksColumn = base.GetColumn("Marks", true);
        return mMarksColumn;
      }
    }

    private DataColumn mRowVersionColumn;
    public DataColumn RowVersionColumn {
      get {
        if (mRowVersionColumn != null) {
          return mRowVersionColumn;
        }
        mRowVersionColumn = base.GetColumn("RowVersion", true);
        return mRowVersionColumn;
      }
    }

    /// <summary>
    /// Builds the mapping from this table to the Package source table. Each DataColumn maps to a
    /// source column of the same name, so renaming a column means changing its getter, this list
    /// and the caption together.
    /// </summary>
    protected override TableMappingInfo CreateTableMappingInfo() {
      var mi = new RdbTableMappingInfo(this) { SourceOwnerName = @"Declaration", SourceTableName = "Package" };
      // Names RowVersion as the column the persistence layer uses for concurrency checks on this
      // table.
      mi.ConcurrencyColumnName = "RowVersion";
      mi.SourceColumnNames = "*";
      var colMappings = mi.TableMapping.ColumnMappings;
      // The mappings are cleared first so that exactly these six pairs remain, whatever the
      // mapping info was created with.
      colMappings.Clear();
      colMappings.Add(@"PackageID", @"PackageID");
      colMappings.Add(@"ItemID", @"ItemID");
      colMappings.Add(@"NumberOfPackages", @"NumberOfPackages");
      colMappings.Add(@"KindID", @"KindID");
      colMappings.Add(@"Marks", @"Marks");
      colMappings.Add(@"RowVersion", @"RowVersion");


      return mi;
    }

    /// <summary>
    /// Adds nothing to the base behaviour.
    /// </summary>
    protected override void UpdateTableMappingInfo() {
      base.UpdateTableMappingInfo();

    }

    /// <summary>
    /// Each caption equals its column name. Reading the column properties here also fills every
    /// column cache.
    /// </summary>
    public override void InitColumnProperties() {
      base.InitColumnProperties();
      PackageIDColumn.Caption = "PackageID";
      ItemIDColumn.Caption = "ItemID";
      NumberOfPackagesColumn.Caption = "NumberOfPackages";
      KindIDColumn.Caption = "KindID";
      MarksColumn.Caption = "Marks";
      RowVersionColumn.Caption = "RowVersion";

    }

  }

  /// <summary>
  /// Abstract row base for package records. The rows the table creates are Package instances.
  /// </summary>
  [Serializable]
  public abstract class PackageDataRow : CYRETIXBusinessObject, IRdbEntity {

    protected PackageDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public new PackageDataTable TypedTable {
      // The cast throws if the row belongs to a table of another type.
      get { return (PackageDataTable)base.Table; }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() {
      return typeof(PackageDataTable);
    }

    /// <summary>
    /// These are virtual defaults: an empty WHERE clause and no forced DISTINCT, which a subclass
    /// may override.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    #region Entity Properties
    [RelationProperty("DeclarationItem_Package", QueryDirection.ParentQuery)]
    public virtual DeclarationItem DeclarationItem {
      get {
        DeclarationItem value;
        // If the interceptor handles the read, its value is returned and the relation lookup is
        // skipped.
        if (GetInterceptor<DeclarationItem>("DeclarationItem", GetDeclarationItemImpl, out value)) return value;
        return GetDeclarationItemImpl();
      }
      set { if (!SetInterceptor<DeclarationItem>("DeclarationItem",value,SetDeclarationItemImpl)) SetDeclarationItemImpl(value); }
    }
    private DeclarationItem GetDeclarationItemImpl() {
      // Resolves the DeclarationItem through the DeclarationItem_Package relation, using the
      // persistence manager's default query strategy.
      return GetParent<DeclarationItem>(EntityRelations.DeclarationItem_Package, PersistenceManager.DefaultQueryStrategy);
    }
    /// <summary>
    /// A null value clears ItemID. Otherwise ItemID is set from the given item's ItemID column.
    /// PropertyChanged for "DeclarationItem" is raised in both cases.
    /// </summary>
    private void SetDeclarationItemImpl(DeclarationItem value) {
      if (value == null) SetNull(ItemIDColumn);
      else SetColumnValue(ItemIDColumn, value, value.ItemIDColumn);

      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DeclarationItem"));
    }
    [RelationProperty("Package_PackageKind", QueryDirection.ParentQuery)]
    public virtual PackageKind PackageKind {
      get {
        PackageKind value;
        if (GetInterceptor<PackageKind>("PackageKind", GetPackageKindImpl, out value)) return value;
        return GetPackageKindImpl();
      }
      set { if (!SetInterceptor<PackageKind>("PackageKind",value,SetPackageKindImpl)) SetPackageKindImpl(value); }
    }
    private PackageKind GetPackageKindImpl() {
      // Resolves the PackageKind through the Package_PackageKind relation, using the default query
      // strategy.
      return GetChild<PackageKind>(EntityRelations.Package_PackageKind, PersistenceManager.DefaultQueryStrategy);
    }
    /// <summary>
    /// A null value clears KindID. Otherwise KindID takes the kind's PackageKindID column. A change
    /// notification for "PackageKind" follows either way.
    /// </summary>
    private void SetPackageKindImpl(PackageKind value) {
      if (value == null) SetNull(KindIDColumn);
      else SetColumnValue(KindIDColumn, value, value.PackageKindIDColumn);

      OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PackageKind"));
    }
    #endregion

    #region Column Properties

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn PackageIDColumn {
      get { return TypedTable.PackageIDColumn; }
    }

    /// <summary>
    /// PackageID has no setter, so this class exposes the key as read-only.
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid PackageID {
      get {
        Guid value;
        if (GetInterceptor<Guid>("PackageID", GetPackageIDImpl, out value)) return value;
        return GetPackageIDImpl();
      }
    }

    private Guid GetPackageIDImpl() {
      // The last argument matches each column's nullability in the EntityColumn definitions. It is
      // true only for NumberOfPackages and Marks, and false for the rest.
      return (Guid)GetColumnValue(PackageIDColumn, typeof(System.Guid), false);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn ItemIDColumn {
      get { return TypedTable.ItemIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid ItemID {
      get {
        Guid value;
        if (GetInterceptor<Guid>("ItemID", GetItemIDImpl, out value)) return value;
        return GetItemIDImpl();
      }
      set { if (!SetInterceptor<Guid>("ItemID",value,SetItemIDImpl)) SetItemIDImpl(value); }
    }

    private Guid GetItemIDImpl() {
      return (Guid)GetColumnValue(ItemIDColumn, typeof(System.Guid), false);
    }
    private void SetItemIDImpl(Guid value) {
      SetColumnValue(ItemIDColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn NumberOfPackagesColumn {
      get { return TypedTable.NumberOfPackagesColumn; }
    }

    [DBDataType(typeof(int))]
    public virtual int? NumberOfPackages {
      get {
        int? value;
        if (GetInterceptor<int?>("NumberOfPackages", GetNumberOfPackagesImpl, out value)) return value;
        return GetNumberOfPackagesImpl();
      }
      set { if (!SetInterceptor<int?>("NumberOfPackages",value,SetNumberOfPackagesImpl)) SetNumberOfPackagesImpl(value); }
    }

    private int? GetNumberOfPackagesImpl() {
      // Casting to int? lets a null result pass through as null, which a cast to plain int would
      // reject.
      return (int?)GetColumnValue(NumberOfPackagesColumn, typeof(int), true);
    }
    private void SetNumberOfPackagesImpl(int? value) {
      SetColumnValue(NumberOfPackagesColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn KindIDColumn {
      get { return TypedTable.KindIDColumn; }
    }

    [DBDataType(typeof(Guid))]
    public virtual Guid KindID {
      get {
        Guid value;
        if (GetInterceptor<Guid>("KindID", GetKindIDImpl, out value)) return value;
        return GetKindIDImpl();
      }
      set { if (!SetInterceptor<Guid>("KindID",value,SetKindIDImpl)) SetKindIDImpl(value); }
    }

    private Guid GetKindIDImpl() {
      return (Guid)GetColumnValue(KindIDColumn, typeof(System.Guid), false);
    }
    private void SetKindIDImpl(Guid value) {
      SetColumnValue(KindIDColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn MarksColumn {
      get { return TypedTable.MarksColumn; }
    }

    /// <summary>
    /// The 42-character limit is attached as metadata. SetMarksImpl passes the value on without
    /// checking its length.
    /// </summary>
    [MaxTextLength(42)]
    [DBDataType(typeof(string))]
    public virtual string Marks {
      get {
        string value;
        if (GetInterceptor<string>("Marks", GetMarksImpl, out value)) return value;
        return GetMarksImpl();
      }
      set { if (!SetInterceptor<string>("Marks",value,SetMarksImpl)) SetMarksImpl(value); }
    }

    private string GetMarksImpl() {
      return (string)GetColumnValue(MarksColumn, typeof(string), true);
    }
    private void SetMarksImpl(string value) {
      SetColumnValue(MarksColumn, value);
    }

    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
    public virtual DataColumn RowVersionColumn {
      get { return TypedTable.RowVersionColumn; }
    }

    /// <summary>
    /// This is the concurrency column named in the table mapping, yet it still has a public setter.
    /// </summary>
    [DBDataType(typeof(int))]
    public virtual int RowVersion {
      get {
        int value;
        if (GetInterceptor<int>("RowVersion", GetRowVersionImpl, out value)) return value;
        return GetRowVersionImpl();
      }
      set { if (!SetInterceptor<int>("RowVersion",value,SetRowVersionImpl)) SetRowVersionImpl(value); }
    }

    private int GetRowVersionImpl() {
      return (int)GetColumnValue(RowVersionColumn, typeof(int), false);
    }
    private void SetRowVersionImpl(int value) {
      SetColumnValue(RowVersionColumn, value);
    }
    #endregion

    #region EntityColumn Definitions
    /// <summary>
    /// These are static descriptors for the Package columns. The fourth argument is true only for
    /// NumberOfPackages and Marks, in line with the nullable reads above. Only PackageID has the
    /// fifth argument set.
    /// </summary>
    public static readonly EntityColumn PackageIDEntityColumn = new EntityColumn(typeof(Package), "PackageID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ItemIDEntityColumn = new EntityColumn(typeof(Package), "ItemID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NumberOfPackagesEntityColumn = new EntityColumn(typeof(Package), "NumberOfPackages", typeof(int), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn KindIDEntityColumn = new EntityColumn(typeof(Package), "KindID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn MarksEntityColumn = new EntityColumn(typeof(Package), "Marks", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(Package), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }

}
