namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;


#pragma warning disable 1591
  [Serializable]
  public abstract class PartyTypeDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
    
    /// <summary>
    /// Initializes a new instance using the specified <see cref='System.Data.DataRowBuilder'/>.
    /// </summary>
    /// <param name="rowBuilder"></param>
    protected PartyTypeDataRow(System.Data.DataRowBuilder rowBuilder) : base(rowBuilder) { }
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public PartyTypeDataTable TypedTable { get { return (PartyTypeDataTable) Table; } }
    
    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType(){
      return typeof(PartyTypeDataTable);
    }

    /// <remarks>
    /// Provides access to a custom Select where clause that can be used to qualify which rows on the server are returned when querying for PartyTypes.
    /// </remarks>
    // Provides access to a custom Sql WHERE predicate so that end users can default the filter on a PartyType
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {return "";}
    }

    /// <remarks>
    /// Used to determine if "SELECT DISTINCT" should be used when querying for PartyTypes.
    /// When overridden in a custom business object class, this returns false by default.  If you add restrictions in a SqlWhereClause that can result in non-unique PartyTypes, you can force a 'SELECT DISTINCT' by overriding ForceSqlDistinct to return true instead.
    /// </remarks>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {return false;}
    }
    
  
    /// <exclude />
    public static PartyType Consignee() { return Consignee(PersistenceManager.DefaultManager); }
    /// <exclude />
    public static PartyType Consignee(PersistenceManager pManager) {
      return (PartyType)pManager.GetEntity(new PrimaryKey(typeof(PartyType), "0a932b03-bd0e-49eb-bd1e-9b9100df4f3c", true));
    }
    /// <exclude />
    public static PartyType Consignor() { return Consignor(PersistenceManager.DefaultManager); }
    /// <exclude />
    public static PartyType Consignor(PersistenceManager pManager) {
      return (PartyType)pManager.GetEntity(new PrimaryKey(typeof(PartyType), "27383700-c920-45d5-b72e-9b9100e0525a", true));
    }
    /// <exclude />
    public static PartyType Declarant() { return Declarant(PersistenceManager.DefaultManager); }
    /// <exclude />
    public static PartyType Declarant(PersistenceManager pManager) {
      return (PartyType)pManager.GetEntity(new PrimaryKey(typeof(PartyType), "62493470-a88e-4a75-8902-9b9100e07342", true));
    }
    /// <exclude />
    public static PartyType Premises() { return Premises(PersistenceManager.DefaultManager); }
    /// <exclude />
    public static PartyType Premises(PersistenceManager pManager) {
      return (PartyType)pManager.GetEntity(new PrimaryKey(typeof(PartyType), "b8b7f8d3-bb56-4b1e-aef9-9b9100e0cb74", true));
    }
    /// <exclude />
    public static PartyType SupervisingOffice() { return SupervisingOffice(PersistenceManager.DefaultManager); }
    /// <exclude />
    public static PartyType SupervisingOffice(PersistenceManager pManager) {
      return (PartyType)pManager.GetEntity(new PrimaryKey(typeof(PartyType), "3284ef97-3441-4b0f-8dea-9b9100e0f582", true));
    }
    
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PartyTypeIDColumn {
      get { return TypedTable.PartyTypeIDColumn; }
    }

    [DBDataType(typeof(Guid))]public virtual Guid PartyTypeID {
      get {
        Guid tempProperty;
        if (GetInterceptor<Guid>("PartyTypeID", () => GetPartyTypeIDImpl(), out tempProperty)) return tempProperty;
        return GetPartyTypeIDImpl();
      }
    }
    private Guid GetPartyTypeIDImpl() {
      return (Guid)GetColumnValue(PartyTypeIDColumn, typeof(Guid), false);}

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn NameColumn {
      get { return TypedTable.NameColumn; }
    }

    [MaxTextLength(30)][DBDataType(typeof(String))]public virtual string Name {
      get {
        string tempProperty;
        if (GetInterceptor<string>("Name", () => GetNameImpl(), out tempProperty)) return tempProperty;
        return GetNameImpl();
      }
    }
    private string GetNameImpl() {
      return (string)GetColumnValue(NameColumn, typeof(String), false);}

    /// <exclude/> 
    public static readonly EntityColumn PartyTypeIDEntityColumn = new EntityColumn(typeof(PartyType), "PartyTypeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadOnly );
    /// <exclude/> 
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(PartyType), "Name", typeof(String), false, false, false, DataSourceAccessType.ReadOnly );
  }
#pragma warning restore 1591
}
