using System;
using System.Data;
using System.ComponentModel;
using System.Linq.Expressions;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;


namespace CYRETIX.Sequoia.BusinessObjectModel
{
  ///<summary>
  /// There are no comments for NctsProducedDocumentCode in the schema.
  ///</summary>
  [Serializable]
  public abstract class NctsProducedDocumentCodeDataRow : CYRETIXBusinessObject, FensaFen.Persistence.Rdb.IRdbEntity
  {
    protected NctsProducedDocumentCodeDataRow(DataRowBuilder pRowBuilder)
      : base(pRowBuilder) { }

    #region Typed Table Info
    
    /// <summary>
    /// Gets the NctsProducedDocumentCodeDataTable associated with this row.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public NctsProducedDocumentCodeDataTable TypedTable
    {
      get
      {
        return (NctsProducedDocumentCodeDataTable)this.Table;
      }
    }
    
    /// <summary>
    /// Gets the type of the corresponding NctsProducedDocumentCodeDataTable class.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static Type GetTableType()
    {
      return typeof(NctsProducedDocumentCodeDataTable);
    }

    #endregion

    #region Sql-specific Code

    /// <summary>
    /// If the Sql Provider requires a where clause to be inserted into the sql statement this property will contain that value.
    /// For example, the oracle provider builds up sql joins using the where clause so this property might look something like:
    /// t1.column1 = t2.column1 and t1.column2 = t2.column 2.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual string SqlWhereClause
    {
      get { return "";}
    }

    /// <summary>
    /// Used by the SQL provider to determine if a DISTINCT clause should be added to the select statement in data aware queries.
    /// This is typically required when a view is used in FILL mode, in order for the PK to be included in the where clause.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    public virtual bool ForceSqlDistinct
    {
      get { return false; }
    }

    #endregion


    #region ManagedChildren

    [RelationProperty("NctsProducedDocumentCode_NctsDocument", QueryDirection.ChildQuery)]
    virtual public ReadOnlyEntityList<NctsDocument> NctsDocuments
    {
      get
      {
        ReadOnlyEntityList<NctsDocument> value;
        if (this.GetInterceptor<ReadOnlyEntityList<NctsDocument>>("NctsDocuments", () => NctsDocumentsImpl, out value)) return value;
        return NctsDocumentsImpl;
      }
    }
    private ReadOnlyEntityList<NctsDocument> NctsDocumentsImpl
    {
       get { return this.GetManagedChildren<NctsDocument>(EntityRelations.NctsProducedDocumentCode_NctsDocument); }
    }

    #endregion
    #region [NctsProducedDocumentCodeID] Property 
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds the [NctsProducedDocumentCodeID] field.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    virtual public DataColumn NctsProducedDocumentCodeIDColumn
    {
      get
      {
        return TypedTable.NctsProducedDocumentCodeIDColumn;
      }
    }

    [DBDataType(typeof(Guid))]
    virtual public Guid NctsProducedDocumentCodeID
    {
      get
      {
        Guid value;
        if (this.GetInterceptor<Guid>("NctsProducedDocumentCodeID", () => NctsProducedDocumentCodeIDImpl, out value)) return value;
        return NctsProducedDocumentCodeIDImpl;
      }
    }
    private Guid NctsProducedDocumentCodeIDImpl
    {
       get { return (Guid)this.GetColumnValue(NctsProducedDocumentCodeIDColumn, typeof(Guid), false); }
    }
    
    /// <summary>
    /// There are no comments for NctsProducedDocumentCodeID in the schema.
    /// </summary>
    public static readonly EntityColumn NctsProducedDocumentCodeIDEntityColumn = new EntityColumn(typeof(NctsProducedDocumentCode), "NctsProducedDocumentCodeID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    #endregion
    #region [Code] Property 
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds the [Code] field.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    virtual public DataColumn CodeColumn
    {
      get
      {
        return TypedTable.CodeColumn;
      }
    }

    [MaxTextLength(4), DBDataType(typeof(String))]
    virtual public String Code
    {
      get
      {
        String value;
        if (this.GetInterceptor<String>("Code", () => CodeImpl, out value)) return value;
        return CodeImpl;
      }
      set
      {
        if (!this.SetInterceptor<String>("Code", value, (val) => CodeImpl = val))
          CodeImpl = value;
      }
    }
    private String CodeImpl
    {
       get { return (String)this.GetColumnValue(CodeColumn, typeof(String), false); }
       set { this.SetColumnValue(CodeColumn, value); }
    }
    
    /// <summary>
    /// There are no comments for Code in the schema.
    /// </summary>
    public static readonly EntityColumn CodeEntityColumn = new EntityColumn(typeof(NctsProducedDocumentCode), "Code", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
    #region [Description] Property 
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds the [Description] field.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    virtual public DataColumn DescriptionColumn
    {
      get
      {
        return TypedTable.DescriptionColumn;
      }
    }

    [MaxTextLength(40), DBDataType(typeof(String))]
    virtual public String Description
    {
      get
      {
        String value;
        if (this.GetInterceptor<String>("Description", () => DescriptionImpl, out value)) return value;
        return DescriptionImpl;
      }
      set
      {
        if (!this.SetInterceptor<String>("Description", value, (val) => DescriptionImpl = val))
          DescriptionImpl = value;
      }
    }
    private String DescriptionImpl
    {
       get { return (String)this.GetColumnValue(DescriptionColumn, typeof(String), false); }
       set { this.SetColumnValue(DescriptionColumn, value); }
    }
    
    /// <summary>
    /// There are no comments for Description in the schema.
    /// </summary>
    public static readonly EntityColumn DescriptionEntityColumn = new EntityColumn(typeof(NctsProducedDocumentCode), "Description", typeof(String), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
    #region [ModifiedOn] Property 
    
    /// <summary>
    /// Gets the <see cref="DataColumn" /> which corresponds the [ModifiedOn] field.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
    virtual public DataColumn ModifiedOnColumn
    {
      get
      {
        return TypedTable.ModifiedOnColumn;
      }
    }

    [DBDataType(typeof(DateTime))]
    virtual public DateTime ModifiedOn
    {
      get
      {
        DateTime value;
        if (this.GetInterceptor<DateTime>("ModifiedOn", () => ModifiedOnImpl, out value)) return value;
        return ModifiedOnImpl;
      }
      set
      {
        if (!this.SetInterceptor<DateTime>("ModifiedOn", value, (val) => ModifiedOnImpl = val))
          ModifiedOnImpl = value;
      }
    }
    private DateTime ModifiedOnImpl
    {
       get { return (DateTime)this.GetColumnValue(ModifiedOnColumn, typeof(DateTime), false); }
       set { this.SetColumnValue(ModifiedOnColumn, value); }
    }
    
    /// <summary>
    /// There are no comments for ModifiedOn in the schema.
    /// </summary>
    public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(NctsProducedDocumentCode), "ModifiedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
}
