namespace CYRETIX.Sequoia.BusinessObjectModel {
  using System;
  using System.ComponentModel;
  using System.Data;
  using FensaFen.Persistence;
  using FensaFen.Persistence.Rdb;
  using FensaFen.Util;


#pragma warning disable 1591
  [Serializable]
  public abstract class PreviousDocumentClassDataRow : CYRETIXBusinessObject, IRdbEntity {
    
    /// <summary>
    /// Initializes a new instance using the specified <see cref='System.Data.DataRowBuilder'/>.
    /// </summary>
    /// <param name="rowBuilder"></param>
    protected PreviousDocumentClassDataRow(System.Data.DataRowBuilder rowBuilder) : base(rowBuilder) { }
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public PreviousDocumentClassDataTable TypedTable { get { return (PreviousDocumentClassDataTable) Table; } }
    
    /// <exclude/>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType(){
      return typeof(PreviousDocumentClassDataTable);
    }

    /// <remarks>
    /// Provides access to a custom Select where clause that can be used to qualify which rows on the server are returned when querying for PreviousDocumentClasses.
    /// </remarks>
    // Provides access to a custom Sql WHERE predicate so that end users can default the filter on a PreviousDocumentClass
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get {return "";}
    }

    /// <remarks>
    /// Used to determine if "SELECT DISTINCT" should be used when querying for PreviousDocumentClasses.
    /// When overridden in a custom business object class, this returns false by default.  If you add restrictions in a SqlWhereClause that can result in non-unique PreviousDocumentClasses, you can force a 'SELECT DISTINCT' by overriding ForceSqlDistinct to return true instead.
    /// </remarks>
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get {return false;}
    }
    
    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn PreviousDocumentClassIDColumn {
      get { return TypedTable.PreviousDocumentClassIDColumn; }
    }

    [DBDataType(typeof(Guid))]public virtual Guid PreviousDocumentClassID {
      get {
        Guid tempProperty;
        if (GetInterceptor<Guid>("PreviousDocumentClassID", () => GetPreviousDocumentClassIDImpl(), out tempProperty)) return tempProperty;
        return GetPreviousDocumentClassIDImpl();
      }
    }
    private Guid GetPreviousDocumentClassIDImpl() {
      return (Guid)GetColumnValue(PreviousDocumentClassIDColumn, typeof(Guid), false);}

    [BindingBrowsable(false)]
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn CodeColumn {
      get { return TypedTable.CodeColumn; }
    }

    [MaxTextLength(1)][DBDataType(typeof(String))]public virtual string Code {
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
  }
#pragma warning restore 1591
}
