using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlTypes;
using System.Security.Permissions;
using System.Data.Common;

using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
  #region SadHeaderDocumentDataRow Class
  /// <summary>
  /// Represents a row of the <see cref="SadHeaderDocumentDataTable" />.  
  /// </summary>
  [Serializable()]
  public abstract class SadHeaderDocumentDataRow : CYRETIXBusinessObject, IRdbEntity {

    /// <summary>
    /// Initializes a new <see cref="SadHeaderDocumentDataRow" /> instance.
    /// </summary>
    /// <param name="pRowBuilder">Automatically generated when getting/creating rows.</param>
    protected SadHeaderDocumentDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
    }

    #region RowParent properties
    /// <summary>
    /// This property is the strongly-typed version of the native <see cref="EntityRow.Table" /> property, and returns the "parent" <see cref="EntityTable" />.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public SadHeaderDocumentDataTable TypedTable {
      get { return (SadHeaderDocumentDataTable)Table; }
    }
    #endregion

    #region Table TableType accessor
    /// <summary>
    /// Gets the <see cref="Type" /> of the <see cref="EntityTable" /> containing this class.
    /// </summary>
    /// <returns>The <see cref="Type" /> of the <see cref="EntityTable" />  containing this class.</returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public static new Type GetTableType() {
      return typeof(SadHeaderDocumentDataTable);
    }
    #endregion

    #region ForeignKeyRelationship Properties
    /// <summary>
    /// This property returns <see cref="Document" /> related to this object.
    /// </summary>
    [RelationProperty("Document_SadHeaderDocument")]
    public virtual Document Document {
      get {
        Document lValue;
        // Get any interceptor and return if found.
        if (GetInterceptor<Document>("Document", GetDocumentImpl, out lValue)) return lValue;
        // No interceptor found, just call getter directly
        return GetDocumentImpl();
      }
      set {
        // Get any interceptor and return after if found.
        if (SetInterceptor<Document>("Document", value, SetDocumentImpl)) return;
        // No interceptor found, just call setter directly.
        SetDocumentImpl(value);
      }
    }
    private Document GetDocumentImpl() {
      return GetParent<Document>(EntityRelations.Document_SadHeaderDocument, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetDocumentImpl(Document value) {
      if (value==null) {
        SetNull(DocumentIDColumn);  
      }
      else {
        SetColumnValue(DocumentIDColumn, value, value.DocumentIDColumn);
      }
      PropertyChangedEventArgs lArgs = new PropertyChangedEventArgs("Document");
      OnPropertyChanged(lArgs);
    }
    /// <summary>
    /// This property returns <see cref="SadHeader" /> related to this object.
    /// </summary>
    [RelationProperty("SadHeader_SadHeaderDocument")]
    public virtual SadHeader SadHeader {
      get {
        SadHeader lValue;
        // Get any interceptor and return if found.
        if (GetInterceptor<SadHeader>("SadHeader", GetSadHeaderImpl, out lValue)) return lValue;
        // No interceptor found, just call getter directly
        return GetSadHeaderImpl();
      }
      set {
        // Get any interceptor and return after if found.
        if (SetInterceptor<SadHeader>("SadHeader", value, SetSadHeaderImpl)) return;
        // No interceptor found, just call setter directly.
        SetSadHeaderImpl(value);
      }
    }
    private SadHeader GetSadHeaderImpl() {
      return GetParent<SadHeader>(EntityRelations.SadHeader_SadHeaderDocument, PersistenceManager.DefaultQueryStrategy);
    }
    private void SetSadHeaderImpl(SadHeader value) {
      if (value==null) {
        SetNull(SadHeaderIDColumn);  
      }
      else {
        SetColumnValue(SadHeaderIDColumn, value, value.SadHeaderIDColumn);
      }
      PropertyChangedEventArgs lArgs = new PropertyChangedEventArgs("SadHeader");
      OnPropertyChanged(lArgs);
    }

    #endregion

    #region SqlWhereClause/ForceSqlDistinct properties

    /// <summary>
    /// This property holds the SQL WHERE for this FetchEntityType.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause {
      get { return ""; }
    }

    /// <summary>
    /// Should a distinct clause be forced when going to the database.
    /// </summary>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct {
      get { return false; }
    }

    #endregion

    #region Column property generated access methods
    #region SadHeaderDocumentID PrimaryKey column

    /// <summary>
    /// Returns the <see cref="DataColumn" /> object for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.SadHeaderDocumentID" /> property.
    /// </summary>
    /// <returns>The <see cref="DataColumn" /> object for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.SadHeaderDocumentID" /> property.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderDocumentIDColumn {
      get { return TypedTable.SadHeaderDocumentIDColumn; }
    }


    /// <summary>
    /// Gets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.SadHeaderDocumentID" />.
    /// </summary>
    /// <value>
    /// <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.SadHeaderDocumentID" />
    /// </value>
    [DBDataType(typeof(Guid))]
    public virtual Guid SadHeaderDocumentID {
      get {
        Guid lValue;
        // Get any interceptor and return if found.
        if (GetInterceptor<Guid>("SadHeaderDocumentID", GetSadHeaderDocumentIDImpl, out lValue)) return lValue;
        // No interceptor found, just call getter directly
        return GetSadHeaderDocumentIDImpl();
      }
    }
    private Guid GetSadHeaderDocumentIDImpl() {
      return (Guid)GetColumnValue(SadHeaderDocumentIDColumn, typeof(Guid), false);
    }

    #endregion

    #region SadHeaderID column

    /// <summary>
    /// Returns the <see cref="DataColumn" /> object for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.SadHeaderID" /> property.
    /// </summary>
    /// <returns>The <see cref="DataColumn" /> object for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.SadHeaderID" /> property.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn SadHeaderIDColumn {
      get { return TypedTable.SadHeaderIDColumn; }
    }


    /// <summary>
    /// Gets or Sets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.SadHeaderID" />.
    /// </summary>
    /// <value>
    /// <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.SadHeaderID" />
    /// </value>
    [DBDataType(typeof(Guid))]
    public virtual Guid? SadHeaderID {
      get {
        Guid? lValue;
        // Get any interceptor and return if found.
        if (GetInterceptor<Guid?>("SadHeaderID", GetSadHeaderIDImpl, out lValue)) return lValue;
        // No interceptor found, just call getter directly
        return GetSadHeaderIDImpl();
      }
      set {
        // Get any interceptor and return after if found.
        if (SetInterceptor<Guid?>("SadHeaderID", value, SetSadHeaderIDImpl)) return;
        // No interceptor found, just call setter directly.
        SetSadHeaderIDImpl(value);
      }
    }
    private Guid? GetSadHeaderIDImpl() {
      return (Guid?)GetColumnValue(SadHeaderIDColumn, typeof(Guid), true);
    }
    private void SetSadHeaderIDImpl(Guid? value) {
      SetColumnValue(SadHeaderIDColumn, value);
    }

    #endregion

    #region DocumentID column

    /// <summary>
    /// Returns the <see cref="DataColumn" /> object for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.DocumentID" /> property.
    /// </summary>
    /// <returns>The <see cref="DataColumn" /> object for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.DocumentID" /> property.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn DocumentIDColumn {
      get { return TypedTable.DocumentIDColumn; }
    }


    /// <summary>
    /// Gets or Sets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.DocumentID" />.
    /// </summary>
    /// <value>
    /// <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.DocumentID" />
    /// </value>
    [DBDataType(typeof(Guid))]
    public virtual Guid? DocumentID {
      get {
        Guid? lValue;
        // Get any interceptor and return if found.
        if (GetInterceptor<Guid?>("DocumentID", GetDocumentIDImpl, out lValue)) return lValue;
        // No interceptor found, just call getter directly
        return GetDocumentIDImpl();
      }
      set {
        // Get any interceptor and return after if found.
        if (SetInterceptor<Guid?>("DocumentID", value, SetDocumentIDImpl)) return;
        // No interceptor found, just call setter directly.
        SetDocumentIDImpl(value);
      }
    }
    private Guid? GetDocumentIDImpl() {
      return (Guid?)GetColumnValue(DocumentIDColumn, typeof(Guid), true);
    }
    private void SetDocumentIDImpl(Guid? value) {
      SetColumnValue(DocumentIDColumn, value);
    }

    #endregion

    #region IsDeleted column

    /// <summary>
    /// Returns the <see cref="DataColumn" /> object for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.IsDeleted" /> property.
    /// </summary>
    /// <returns>The <see cref="DataColumn" /> object for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.IsDeleted" /> property.</returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual DataColumn IsDeletedColumn {
      get { return TypedTable.IsDeletedColumn; }
    }

    /// <summary>
    /// Gets or Sets the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.IsDeleted" />.
    /// </summary>
    /// <value>
    /// <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.IsDeleted" />
    /// </value>
    [DBDataType(typeof(bool))]
    public virtual bool IsDeleted {
      get {
        bool lValue;
        // Get any interceptor and return if found.
        if (GetInterceptor<bool>("IsDeleted", GetIsDeletedImpl, out lValue)) return lValue;
        // No interceptor found, just call getter directly
        return GetIsDeletedImpl();
      }
      set {
        // Get any interceptor and return after if found.
        if (SetInterceptor<bool>("IsDeleted", value, SetIsDeletedImpl)) return;
        // No interceptor found, just call setter directly.
        SetIsDeletedImpl(value);
      }
    }
    private bool GetIsDeletedImpl() {
      return (bool)GetColumnValue(IsDeletedColumn, typeof(bool), false);
    }
    private void SetIsDeletedImpl(bool value) {
      SetColumnValue(IsDeletedColumn, value);
    }

    #endregion

    #endregion

    #region Column EntityColumn accessor

    /// <summary>
    /// The <see cref="EntityColumn" /> for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.SadHeaderDocumentIDColumn" /> column.
    /// </summary>
    public static readonly EntityColumn SadHeaderDocumentIDEntityColumn = new EntityColumn(typeof(SadHeaderDocument), "SadHeaderDocumentID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// The <see cref="EntityColumn" /> for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.SadHeaderIDColumn" /> column.
    /// </summary>
    public static readonly EntityColumn SadHeaderIDEntityColumn = new EntityColumn(typeof(SadHeaderDocument), "SadHeaderID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// The <see cref="EntityColumn" /> for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.DocumentIDColumn" /> column.
    /// </summary>
    public static readonly EntityColumn DocumentIDEntityColumn = new EntityColumn(typeof(SadHeaderDocument), "DocumentID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);

    /// <summary>
    /// The <see cref="EntityColumn" /> for the <see cref="CYRETIX.Sequoia.BusinessObjectModel.SadHeaderDocument.IsDeletedColumn" /> column.
    /// </summary>
    public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(SadHeaderDocument), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
    #endregion
  }
  #endregion
}
