namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;


#pragma warning disable 1591
  [Serializable]
  public abstract class PackageKindDataRow : CYRETIXBusinessObject, IRdbEntity {
    
    /// <summary>
    /// Initializes a new instance using the specified <see cref='System.Data.DataRowBuilder'/>.
    /// </summary>
    /// <param name="rowBuilder"></param>
    protected PackageKindDataRow(System.Data.DataRowBuilder rowBuilder) : base(rowBuilder) { }
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public PackageKindDataTable TypedTable { get { return (PackageKindDataTable) Table; } }
    
    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType(){
      return typeof(PackageKindDataTable);
    }

    /// <remarks>
    /// Provides access to a custom Select where clause that can be used to qualify which rows on the server are returned when querying for PackageKinds.
    /// </remarks>
    // Provides access to a custom Sql WHERE predicate so that end users can default the filter on a PackageKind
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {return "";}
    }

    /// <remarks>
    /// Used to determine if "SELECT DISTINCT" should be used when querying for PackageKinds.
    /// When overridden in a custom business object class, this returns false by default.  If you add restrictions in a SqlWhereClause that can result in non-unique PackageKinds, you can force a 'SELECT DISTINCT' by overriding ForceSqlDistinct to return true instead.
    /// </remarks>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {return false;}
    }
    
    
    /// <remarks>
    /// Provides access to the related <see cref='CYRETIX.Sequoia.BusinessObjectModel.Package'/>.<br></br> <br></br> 
    /// </remarks>
    [RelationProperty("Package_PackageKind", QueryDirection.ParentQuery)]public virtual Package Package {
      get {
        Package tempEntity;
        if (GetInterceptor<Package>("Package", () => GetPackageImpl(), out tempEntity)) return tempEntity; 
        return GetPackageImpl();
      }
      set {
        if (!SetInterceptor<Package>("Package", value, p1 => SetPackageImpl(p1))) SetPackageImpl(value);
      }
    }
    private Package GetPackageImpl() {
      
      return GetParent<Package>(EntityRelations.Package_PackageKind, PersistenceManager.DefaultQueryStrategy);
    }
    
    private void SetPackageImpl(Package value) {if (value == null) SetNull(PackageKindIDColumn);
else SetColumnValue(PackageKindIDColumn, value, value.KindIDColumn);
OnPropertyChanged(new PropertyChangedEventArgs("Package"));}
    
    /// <remarks>
    /// Provides access to the related <see cref='CYRETIX.Sequoia.BusinessObjectModel.NctsPackage'/> list.<br></br> <br></br> 
    /// </remarks>
    [RelationProperty("PackageKind_NctsPackage", QueryDirection.ParentQuery)]public virtual ReadOnlyEntityList<NctsPackage> NctsPackages {
      get {
        ReadOnlyEntityList<NctsPackage> tempEntity;
        if (GetInterceptor<ReadOnlyEntityList<NctsPackage>>("NctsPackages", () => GetNctsPackagesImpl(), out tempEntity)) return tempEntity; 
        return GetNctsPackagesImpl();
      }
    }
    private ReadOnlyEntityList<NctsPackage> GetNctsPackagesImpl() {
      
      return GetManagedChildren<NctsPackage>(EntityRelations.PackageKind_NctsPackage);
    }
    
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PackageKindIDColumn {
      get { return TypedTable.PackageKindIDColumn; }
    }

    [DBDataType(typeof(Guid))]public virtual Guid PackageKindID {
      get {
        Guid tempProperty;
        if (GetInterceptor<Guid>("PackageKindID", () => GetPackageKindIDImpl(), out tempProperty)) return tempProperty;
        return GetPackageKindIDImpl();
      }
    }
    private Guid GetPackageKindIDImpl() {
      return (Guid)GetColumnValue(PackageKindIDColumn, typeof(Guid), false);}

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn {
      get { return TypedTable.CodeColumn; }
    }

    /// <summary>
    /// User assigned Code used in other documents to refer to this entity.
    /// </summary>
    [MaxTextLength(2)][DBDataType(typeof(String))]public virtual string Code {
      get {
        string tempProperty;
        if (GetInterceptor<string>("Code", () => GetCodeImpl(), out tempProperty)) return tempProperty;
        return GetCodeImpl();
      }
    }
    private string GetCodeImpl() {
      return (string)GetColumnValue(CodeColumn, typeof(String), false);}

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DescriptionColumn {
      get { return TypedTable.DescriptionColumn; }
    }

    /// <summary>
    /// Usually contains the literal meaning of the Code.
    /// </summary>
    [MaxTextLength(100)][DBDataType(typeof(String))]public virtual string Description {
      get {
        string tempProperty;
        if (GetInterceptor<string>("Description", () => GetDescriptionImpl(), out tempProperty)) return tempProperty;
        return GetDescriptionImpl();
      }
    }
    private string GetDescriptionImpl() {
      return (string)GetColumnValue(DescriptionColumn, typeof(String), true);}

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsBulkKindColumn {
      get { return TypedTable.IsBulkKindColumn; }
    }

    [DBDataType(typeof(bool))]public virtual bool IsBulkKind {
      get {
        bool tempProperty;
        if (GetInterceptor<bool>("IsBulkKind", () => GetIsBulkKindImpl(), out tempProperty)) return tempProperty;
        return GetIsBulkKindImpl();
      }
      set {
        if (!SetInterceptor<bool>("IsBulkKind", value, p1 => SetIsBulkKindImpl(p1))) SetIsBulkKindImpl(value);
      }
    }
    private bool GetIsBulkKindImpl() {
      return (bool)GetColumnValue(IsBulkKindColumn, typeof(bool), false);}
    private void SetIsBulkKindImpl(bool value) {
      SetColumnValue(IsBulkKindColumn, value);}

    /// <exclude/> 
    public static readonly EntityColumn PackageKindIDEntityColumn = new EntityColumn(typeof(PackageKind), "PackageKindID", typeof(Guid), false, true, false, DataSourceAccessType.ReadOnly );
    /// <summary>
    /// User assigned Code used in other documents to refer to this entity.
    /// </summary>
    /// <exclude/> 
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(PackageKind), "Code", typeof(String), false, false, false, DataSourceAccessType.ReadOnly );
    /// <summary>
    /// Usually contains the literal meaning of the Code.
    /// </summary>
    /// <exclude/> 
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(PackageKind), "Description", typeof(String), true, false, false, DataSourceAccessType.ReadOnly );
    /// <exclude/> 
    public static readonly EntityColumn IsBulkKindEntityColumn = new EntityColumn(typeof(PackageKind), "IsBulkKind", typeof(Boolean), false, false, false, DataSourceAccessType.ReadWrite );
  }
#pragma warning restore 1591
}
