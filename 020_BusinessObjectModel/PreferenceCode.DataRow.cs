namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;


#pragma warning disable 1591
  [Serializable]
  public abstract class PreferenceCodeDataRow : CYRETIXBusinessObject, IRdbEntity {
    
    /// <summary>
    /// Initializes a new instance using the specified <see cref='System.Data.DataRowBuilder'/>.
    /// </summary>
    /// <param name="rowBuilder"></param>
    protected PreferenceCodeDataRow(System.Data.DataRowBuilder rowBuilder) : base(rowBuilder) { }
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public PreferenceCodeDataTable TypedTable { get { return (PreferenceCodeDataTable) Table; } }
    
    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType(){
      return typeof(PreferenceCodeDataTable);
    }

    /// <remarks>
    /// Provides access to a custom Select where clause that can be used to qualify which rows on the server are returned when querying for PreferenceCodes.
    /// </remarks>
    // Provides access to a custom Sql WHERE predicate so that end users can default the filter on a PreferenceCode
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {return "";}
    }

    /// <remarks>
    /// Used to determine if "SELECT DISTINCT" should be used when querying for PreferenceCodes.
    /// When overridden in a custom business object class, this returns false by default.  If you add restrictions in a SqlWhereClause that can result in non-unique PreferenceCodes, you can force a 'SELECT DISTINCT' by overriding ForceSqlDistinct to return true instead.
    /// </remarks>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {return false;}
    }
    
    
    /// <remarks>
    /// Provides access to the related <see cref='CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem'/> list.<br></br> <br></br> 
    /// </remarks>
    [RelationProperty("PreferenceCode_DeclarationItem", QueryDirection.ParentQuery)]public virtual ReadOnlyEntityList<DeclarationItem> DeclarationItems {
      get {
        ReadOnlyEntityList<DeclarationItem> tempEntity;
        if (GetInterceptor<ReadOnlyEntityList<DeclarationItem>>("DeclarationItems", () => GetDeclarationItemsImpl(), out tempEntity)) return tempEntity; 
        return GetDeclarationItemsImpl();
      }
    }
    private ReadOnlyEntityList<DeclarationItem> GetDeclarationItemsImpl() {
      
      return GetManagedChildren<DeclarationItem>(EntityRelations.PreferenceCode_DeclarationItem);
    }

    /// <remarks>
    /// Provides access to the related <see cref='CYRETIX.Sequoia.BusinessObjectModel.DeclarationItem'/>.<br></br> <br></br> 
    /// </remarks>
    [RelationProperty("DeclarationItem_PreferenceCode", QueryDirection.ParentQuery)]public virtual DeclarationItem DeclarationItem {
      get {
        DeclarationItem tempEntity;
        if (GetInterceptor<DeclarationItem>("DeclarationItem", () => GetDeclarationItemImpl(), out tempEntity)) return tempEntity; 
        return GetDeclarationItemImpl();
      }
      set {
        if (!SetInterceptor<DeclarationItem>("DeclarationItem", value, p1 => SetDeclarationItemImpl(p1))) SetDeclarationItemImpl(value);
      }
    }
    private DeclarationItem GetDeclarationItemImpl() {
      
      return GetParent<DeclarationItem>(EntityRelations.DeclarationItem_PreferenceCode, PersistenceManager.DefaultQueryStrategy);
    }
    
    private void SetDeclarationItemImpl(DeclarationItem value) {if (value == null) SetNull(PreferenceCodeIDColumn);
else SetColumnValue(PreferenceCodeIDColumn, value, value.PreferenceCodeIDColumn);
OnPropertyChanged(new PropertyChangedEventArgs("DeclarationItem"));}
    
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PreferenceCodeIDColumn {
      get { return TypedTable.PreferenceCodeIDColumn; }
    }

    [DBDataType(typeof(Guid))]public virtual Guid PreferenceCodeID {
      get {
        Guid tempProperty;
        if (GetInterceptor<Guid>("PreferenceCodeID", () => GetPreferenceCodeIDImpl(), out tempProperty)) return tempProperty;
        return GetPreferenceCodeIDImpl();
      }
    }
    private Guid GetPreferenceCodeIDImpl() {
      return (Guid)GetColumnValue(PreferenceCodeIDColumn, typeof(Guid), false);}

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn {
      get { return TypedTable.CodeColumn; }
    }

    [MaxTextLength(3)][DBDataType(typeof(String))]public virtual string Code {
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

    [MaxTextLength(100)][DBDataType(typeof(String))]public virtual string Description {
      get {
        string tempProperty;
        if (GetInterceptor<string>("Description", () => GetDescriptionImpl(), out tempProperty)) return tempProperty;
        return GetDescriptionImpl();
      }
    }
    private string GetDescriptionImpl() {
      return (string)GetColumnValue(DescriptionColumn, typeof(String), false);}

    /// <exclude/> 
    public static readonly EntityColumn PreferenceCodeIDEntityColumn = new EntityColumn(typeof(PreferenceCode), "PreferenceCodeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadOnly );
    /// <exclude/> 
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(PreferenceCode), "Code", typeof(String), false, false, false, DataSourceAccessType.ReadOnly );
    /// <exclude/> 
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(PreferenceCode), "Description", typeof(String), false, false, false, DataSourceAccessType.ReadOnly );
  }
#pragma warning restore 1591
}
