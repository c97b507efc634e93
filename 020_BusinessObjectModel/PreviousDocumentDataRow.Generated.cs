using System;
using System.ComponentModel;
using System.Data;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {

  /// <summary>
  /// The generated base class for <see cref="PreviousDocument"/> business object.
  /// </summary>
  /// <seealso cref="PreviousDocument"/>
  /// <seealso cref="PreviousDocumentDataTable"/>
  /// <seealso cref="PreviousDocumentDataRow"/>
  [Serializable]abstract public class PreviousDocumentDataRow : CYRETIXBusinessObject, IRdbEntity  {
    
    /// <summary>
    /// Constructs a new instance using the specified row builder.
    /// </summary>
    /// <remarks>
    /// This constructor should not be called directly. All new instances of this entity are automatically created by the
    /// DataTable when a new DataRow is created.
    /// </remarks>
    /// <param name="pRowBuilder">Internally passed by the DataRow when it is constructed.</param>
    protected PreviousDocumentDataRow(DataRowBuilder pRowBuilder): base(pRowBuilder) {
    }
    
    /// <summary>
    /// Return this typed entity's associated <see cref="PreviousDocumentDataTable"/> object.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]    
    public new PreviousDocumentDataTable TypedTable  {
      get { return (PreviousDocumentDataTable) ((DataRow) this).Table; }
    }
    
    /// <summary>
    /// Return the System.Type that represents the typed <see cref="PreviousDocumentDataTable"/>.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(PreviousDocumentDataTable);
    }
    
    /// <summary>
    /// Internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]    
    virtual public string SqlWhereClause {
      get { return ""; }
    }

    /// <summary>
    /// Internal use.
    /// </summary>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]    
    virtual public bool ForceSqlDistinct {
      get { return false; }
    }

    #region Relations   
   
    /// <summary>
    /// Related <see cref="DeclarationItem"/> business object.
    /// </summary>
    /// <remarks>
    /// The related object is retrieved using the <see cref="PersistenceManager"/>
    /// object's <see cref="PersistenceManager.DefaultQueryStrategy"/> property.
    /// </remarks>
    /// <seealso cref="QueryStrategy"/>
    /// <seealso cref="FensaFen.Persistence.PersistenceManager.DefaultQueryStrategy"/>
    [RelationProperty("DeclarationItem_PreviousDocument", QueryDirection.ParentQuery)]
    public virtual DeclarationItem DeclarationItem {
      get {
        DeclarationItem val;
        bool existed = 
          this.GetInterceptor<DeclarationItem>("DeclarationItem", GetDeclarationItemImpl, out val);
        return existed ? val : GetDeclarationItemImpl();
      }
      set {
        if (!this.SetInterceptor<DeclarationItem>("DeclarationItem", value, SetDeclarationItemImpl))
          SetDeclarationItemImpl(value);
      }
    }
   
    private DeclarationItem GetDeclarationItemImpl() {
      return GetParent<DeclarationItem>(EntityRelations.DeclarationItem_PreviousDocument, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetDeclarationItemImpl(DeclarationItem value) {
      if (value == null)
        SetNull(this.ItemIDColumn);
      else
        this.SetColumnValue(ItemIDColumn, value, value.ItemIDColumn);
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("DeclarationItem"));
    }
     
    /// <summary>
    /// Related <see cref="PreviousDocumentClass"/> business object.
    /// </summary>
    /// <remarks>
    /// The related object is retrieved using the <see cref="PersistenceManager"/>
    /// object's <see cref="PersistenceManager.DefaultQueryStrategy"/> property.
    /// </remarks>
    /// <seealso cref="QueryStrategy"/>
    /// <seealso cref="FensaFen.Persistence.PersistenceManager.DefaultQueryStrategy"/>
    [RelationProperty("PreviousDocument_PreviousDocumentClass", QueryDirection.ParentQuery)]
    public virtual PreviousDocumentClass PreviousDocumentClass {
      get {
        PreviousDocumentClass val;
        bool existed = 
          this.GetInterceptor<PreviousDocumentClass>("PreviousDocumentClass", GetPreviousDocumentClassImpl, out val);
        return existed ? val : GetPreviousDocumentClassImpl();
      }
      set {
        if (!this.SetInterceptor<PreviousDocumentClass>("PreviousDocumentClass", value, SetPreviousDocumentClassImpl))
          SetPreviousDocumentClassImpl(value);
      }
    }
   
    private PreviousDocumentClass GetPreviousDocumentClassImpl() {
      return GetChild<PreviousDocumentClass>(EntityRelations.PreviousDocument_PreviousDocumentClass, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetPreviousDocumentClassImpl(PreviousDocumentClass value) {
      if (value == null)
        SetNull(this.ClassIDColumn);
      else
        this.SetColumnValue(ClassIDColumn, value, value.PreviousDocumentClassIDColumn);
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PreviousDocumentClass"));
    }
     
    /// <summary>
    /// Related <see cref="PreviousDocumentType"/> business object.
    /// </summary>
    /// <remarks>
    /// The related object is retrieved using the <see cref="PersistenceManager"/>
    /// object's <see cref="PersistenceManager.DefaultQueryStrategy"/> property.
    /// </remarks>
    /// <seealso cref="QueryStrategy"/>
    /// <seealso cref="FensaFen.Persistence.PersistenceManager.DefaultQueryStrategy"/>
    [RelationProperty("PreviousDocument_PreviousDocumentType", QueryDirection.ParentQuery)]
    public virtual PreviousDocumentType PreviousDocumentType {
      get {
        PreviousDocumentType val;
        bool existed = 
          this.GetInterceptor<PreviousDocumentType>("PreviousDocumentType", GetPreviousDocumentTypeImpl, out val);
        return existed ? val : GetPreviousDocumentTypeImpl();
      }
      set {
        if (!this.SetInterceptor<PreviousDocumentType>("PreviousDocumentType", value, SetPreviousDocumentTypeImpl))
          SetPreviousDocumentTypeImpl(value);
      }
    }
   
    private PreviousDocumentType GetPreviousDocumentTypeImpl() {
      return GetChild<PreviousDocumentType>(EntityRelations.PreviousDocument_PreviousDocumentType, PersistenceManager.DefaultQueryStrategy);
    }

    private void SetPreviousDocumentTypeImpl(PreviousDocumentType value) {
      if (value == null)
        SetNull(this.TypeIDColumn);
      else
        this.SetColumnValue(TypeIDColumn, value, value.PreviousDocumentTypeIDColumn);
      this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("PreviousDocumentType"));
    }
     
    #endregion

    #region UntypedAccessPropertiesColumns   
   
    /// <summary>
    /// Untyped accessor to the underlying <see cref="System.Data.DataRow"/> column value associated with this property.
    /// </summary>
    /// <value>
    /// Can be used to access the columnvalues in cases where a reference to the BusinessObject's generated 
    /// <see cref="System.Data.DataColumn"/> exists.
    /// </value>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]    
    virtual public DataColumn PreviousDocumentIDColumn {
      get { return TypedTable.PreviousDocumentIDColumn; }
    }
    /// <summary>
    /// Indicates the <see cref="System.Type"/> of this property value.
    /// </summary>
    [DBDataTypeAttribute(typeof(System.Guid))]
    virtual public Guid PreviousDocumentID {
      get {
        Guid val;
        bool existed = 
          this.GetInterceptor<Guid>("PreviousDocumentID", GetPreviousDocumentIDImpl, out val);
        return (Guid)(existed ? val : GetPreviousDocumentIDImpl());
      }
    }
   
    private Guid GetPreviousDocumentIDImpl() {
      return (Guid) this.GetColumnValue(PreviousDocumentIDColumn, typeof(Guid), false);
    }
    /// <summary>
    /// Untyped accessor to the underlying <see cref="System.Data.DataRow"/> column value associated with this property.
    /// </summary>
    /// <value>
    /// Can be used to access the columnvalues in cases where a reference to the BusinessObject's generated 
    /// <see cref="System.Data.DataColumn"/> exists.
    /// </value>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]    
    virtual public DataColumn ItemIDColumn {
      get { return TypedTable.ItemIDColumn; }
    }
    /// <summary>
    /// Indicates the <see cref="System.Type"/> of this property value.
    /// </summary>
    [DBDataTypeAttribute(typeof(System.Guid))]
    virtual public Guid ItemID {
      get {
        Guid val;
        bool existed = 
          this.GetInterceptor<Guid>("ItemID", GetItemIDImpl, out val);
        return (Guid)(existed ? val : GetItemIDImpl());
      }
      set {
        if (!this.SetInterceptor<Guid>("ItemID", value, SetItemIDImpl))
          SetItemIDImpl(value);
      }
    }
   
    private Guid GetItemIDImpl() {
      return (Guid) this.GetColumnValue(ItemIDColumn, typeof(Guid), false);
    }

    private void SetItemIDImpl(Guid value) {
      this.SetColumnValue(ItemIDColumn, value);
    }
    /// <summary>
    /// Untyped accessor to the underlying <see cref="System.Data.DataRow"/> column value associated with this property.
    /// </summary>
    /// <value>
    /// Can be used to access the columnvalues in cases where a reference to the BusinessObject's generated 
    /// <see cref="System.Data.DataColumn"/> exists.
    /// </value>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]    
    virtual public DataColumn ClassIDColumn {
      get { return TypedTable.ClassIDColumn; }
    }
    /// <summary>
    /// Indicates the <see cref="System.Type"/> of this property value.
    /// </summary>
    [DBDataTypeAttribute(typeof(System.Guid))]
    virtual public Guid ClassID {
      get {
        Guid val;
        bool existed = 
          this.GetInterceptor<Guid>("ClassID", GetClassIDImpl, out val);
        return (Guid)(existed ? val : GetClassIDImpl());
      }
      set {
        if (!this.SetInterceptor<Guid>("ClassID", value, SetClassIDImpl))
          SetClassIDImpl(value);
      }
    }
   
    private Guid GetClassIDImpl() {
      return (Guid) this.GetColumnValue(ClassIDColumn, typeof(Guid), false);
    }

    private void SetClassIDImpl(Guid value) {
      this.SetColumnValue(ClassIDColumn, value);
    }
    /// <summary>
    /// Untyped accessor to the underlying <see cref="System.Data.DataRow"/> column value associated with this property.
    /// </summary>
    /// <value>
    /// Can be used to access the columnvalues in cases where a reference to the BusinessObject's generated 
    /// <see cref="System.Data.DataColumn"/> exists.
    /// </value>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]    
    virtual public DataColumn ReferenceColumn {
      get { return TypedTable.ReferenceColumn; }
    }
    /// <summary>
    /// Indicates the <see cref="System.Type"/> of this property value.
    /// </summary>
    [MaxTextLengthAttribute(35)]
    [DBDataTypeAttribute(typeof(System.String))]
    virtual public string Reference {
      get {
        string val;
        bool existed = 
          this.GetInterceptor<string>("Reference", GetReferenceImpl, out val);
        return (string)(existed ? val : GetReferenceImpl());
      }
      set {
        if (!this.SetInterceptor<string>("Reference", value, SetReferenceImpl))
          SetReferenceImpl(value);
      }
    }
   
    private string GetReferenceImpl() {
      return (string) this.GetColumnValue(ReferenceColumn, typeof(string), true);
    }

    private void SetReferenceImpl(string value) {
      this.SetColumnValue(ReferenceColumn, value);
    }
    /// <summary>
    /// Untyped accessor to the underlying <see cref="System.Data.DataRow"/> column value associated with this property.
    /// </summary>
    /// <value>
    /// Can be used to access the columnvalues in cases where a reference to the BusinessObject's generated 
    /// <see cref="System.Data.DataColumn"/> exists.
    /// </value>
    [BindingBrowsable(false)]
    [System.ComponentModel.EditorBrowsable(EditorBrowsableState.Advanced)]    
    virtual public DataColumn TypeIDColumn {
      get { return TypedTable.TypeIDColumn; }
    }
    /// <summary>
    /// Indicates the <see cref="System.Type"/> of this property value.
    /// </summary>
    [DBDataTypeAttribute(typeof(System.Guid))]
    virtual public Guid TypeID {
      get {
        Guid val;
        bool existed = 
          this.GetInterceptor<Guid>("TypeID", GetTypeIDImpl, out val);
        return (Guid)(existed ? val : GetTypeIDImpl());
      }
      set {
        if (!this.SetInterceptor<Guid>("TypeID", value, SetTypeIDImpl))
          SetTypeIDImpl(value);
      }
    }
   
    private Guid GetTypeIDImpl() {
      return (Guid) this.GetColumnValue(TypeIDColumn, typeof(Guid), false);
    }

    private void SetTypeIDImpl(Guid value) {
      this.SetColumnValue(TypeIDColumn, value);
    }
    #endregion

    #region EntityColumns
    /// <summary>
    /// An <see cref="FensaFen.Persistence.EntityColumn"/> that holds information about the PreviousDocumentID column in the DataSource.
    /// </summary>
    public static readonly EntityColumn PreviousDocumentIDEntityColumn = new EntityColumn(typeof(PreviousDocument), "PreviousDocumentID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// An <see cref="FensaFen.Persistence.EntityColumn"/> that holds information about the ItemID column in the DataSource.
    /// </summary>
    public static readonly EntityColumn ItemIDEntityColumn = new EntityColumn(typeof(PreviousDocument), "ItemID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// An <see cref="FensaFen.Persistence.EntityColumn"/> that holds information about the ClassID column in the DataSource.
    /// </summary>
    public static readonly EntityColumn ClassIDEntityColumn = new EntityColumn(typeof(PreviousDocument), "ClassID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// An <see cref="FensaFen.Persistence.EntityColumn"/> that holds information about the Reference column in the DataSource.
    /// </summary>
    public static readonly EntityColumn ReferenceEntityColumn = new EntityColumn(typeof(PreviousDocument), "Reference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// An <see cref="FensaFen.Persistence.EntityColumn"/> that holds information about the TypeID column in the DataSource.
    /// </summary>
    public static readonly EntityColumn TypeIDEntityColumn = new EntityColumn(typeof(PreviousDocument), "TypeID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }

}
