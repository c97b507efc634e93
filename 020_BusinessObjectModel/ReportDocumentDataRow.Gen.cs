/*
 * Typed data-row base for report documents that stores all state in the underlying DataRow
 * columns. Every property first asks an interceptor hook and falls back to a private Impl method
 * that reads or writes the column. Column objects come from TypedTable, which casts the row's
 * owning DataTable, so a row must belong to a ReportDocumentDataTable before any property is used.
 * Three relation properties reach the related content, thumbnail and link entities through the
 * persistence layer. Static EntityColumn fields describe each column against the ReportDocument
 * entity type.
 */
using System;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
// ReSharper disable InconsistentNaming
namespace CYRETIX.Sequoia.BusinessObjectModel {
  /// <summary>
  /// Implements IRdbEntity over the business object base and declares no instance fields, so
  /// everything a row holds is in its DataRow columns.
  /// </summary>
  [Serializable]
  public abstract class ReportDocumentDataRow : CYRETIX.Sequoia.BusinessObjectModel.CYRETIXBusinessObject, IRdbEntity {
    /// <summary>
    /// Protected, so only derived rows call it; it passes the DataRowBuilder straight to the base
    /// with no extra setup.
    /// </summary>
    protected ReportDocumentDataRow(System.Data.DataRowBuilder pRowBuilder)
        : base(pRowBuilder) {
    }
    /// <summary>
	/// Retrieves the strongly typed table that contains this object.
	/// </summary>
	/// <returns> The strongly typed table. </returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public new ReportDocumentDataTable TypedTable {
      get {
        // Casting to DataRow makes the call use DataRow.Table whatever Table member the class
        // chain declares; if the owning table is not a ReportDocumentDataTable the cast throws
        // InvalidCastException, and every column accessor below depends on it.
        return (ReportDocumentDataTable) ((System.Data.DataRow) this).Table;
      }
    }
    /// <summary>
	/// Returns the table type associated with this class.
	/// </summary>
	/// <returns></returns>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    public new static Type GetTableType() {
      // Static and declared new, so the result depends on the compile-time type it is called
      // through, not on a row instance.
      return typeof (ReportDocumentDataTable);
    }
    /// <summary>
	/// Returns the where clause to pass to SQL for ad-hoc query selects
	/// </summary>
	/// <returns></returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual string SqlWhereClause { get { return ""; } }
    /// <summary>
	/// True to always include Distinct in the select clause even if the where clause is empty.
	/// </summary>
	/// <returns></returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual bool ForceSqlDistinct { get { return false; } }
    /// <summary>
	/// CYRETIX.Sequoia.BusinessObjectModel.ReportDocumentContent relation
	/// </summary>
    [RelationProperty("ReportDocument_ReportDocumentContent",FensaFen.Persistence.QueryDirection.ParentQuery)]
    internal virtual CYRETIX.Sequoia.BusinessObjectModel.ReportDocumentContent ReportDocumentContent {
	  // Shared pattern for every getter here: GetInterceptor receives the property name and the
	  // Impl delegate, and when it returns true its out value is returned; otherwise the Impl
	  // method runs directly.
	  get {
        ReportDocumentContent output;
        return GetInterceptor("ReportDocumentContent", GetReportDocumentContentImpl, out output) ? output : GetReportDocumentContentImpl();
      }
    }
    private ReportDocumentContent GetReportDocumentContentImpl() {
      // Fetches one related ReportDocumentContent over the ReportDocument_ReportDocumentContent
      // relation with the manager's default query strategy;
      // ReportDocumentLink.SetDocumentFromByteArray writes Content through this value without a
      // null check.
      return GetChild<ReportDocumentContent>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.ReportDocument_ReportDocumentContent, PersistenceManager.DefaultQueryStrategy);
	}
    /// <summary>
	/// CYRETIX.Sequoia.BusinessObjectModel.ReportDocumentLink relation
	/// </summary>
    [RelationProperty("ReportDocument_ReportDocumentLink",FensaFen.Persistence.QueryDirection.ChildQuery)]
    internal virtual ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.ReportDocumentLink> ReportDocumentLinks {
	  get {
        ReadOnlyEntityList<ReportDocumentLink> output;
        return GetInterceptor("ReportDocumentLinks", GetReportDocumentLinksImpl, out output) ? output : GetReportDocumentLinksImpl();
      }
    }
    private ReadOnlyEntityList<ReportDocumentLink> GetReportDocumentLinksImpl() {
      // Unlike the two single-entity relations, this returns a read-only list type built by
      // GetManagedChildren and passes no query strategy.
      return GetManagedChildren<ReportDocumentLink>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.ReportDocument_ReportDocumentLink);
	}
    /// <summary>
	/// CYRETIX.Sequoia.BusinessObjectModel.ReportDocumentThumbnail relation
	/// </summary>
    [RelationProperty("ReportDocument_ReportDocumentThumbnail",FensaFen.Persistence.QueryDirection.ParentQuery)]
    internal virtual CYRETIX.Sequoia.BusinessObjectModel.ReportDocumentThumbnail ReportDocumentThumbnail {
	  get {
        ReportDocumentThumbnail output;
        return GetInterceptor("ReportDocumentThumbnail", GetReportDocumentThumbnailImpl, out output) ? output : GetReportDocumentThumbnailImpl();
      }
    }
    private ReportDocumentThumbnail GetReportDocumentThumbnailImpl() {
      // Same lookup shape as the content relation; ReportDocumentLink.SetThumbnailFromByteArray
      // tests the result with IsBusinessObjectNull and creates a thumbnail when none is attached.
      return GetChild<ReportDocumentThumbnail>(CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.ReportDocument_ReportDocumentThumbnail, PersistenceManager.DefaultQueryStrategy);
	}
    /// <summary>
	/// Returns the column object for the DocumentID column
	/// </summary>
	/// <returns></returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn DocumentIDColumn { 
    get {
      // Each access goes through TypedTable, so the table cast is repeated on every call.
      return TypedTable.DocumentIDColumn;
	  }
    }
    /// <summary>
    /// (ID)
    /// </summary>
    [DBDataType(typeof(Guid))]
    public virtual Guid DocumentID { 
	  // Get-only, so the key cannot be changed through this property; no SetInterceptor path
	  // exists for it.
	  get {
        Guid output;
        return GetInterceptor("DocumentID", GetDocumentIDImpl, out output) ? output : GetDocumentIDImpl();
      }
    }
    private Guid GetDocumentIDImpl() {
      // False as the third argument matches every getter except CreatedBy; the cast unboxes, so
      // the stored value must be a Guid.
      return (Guid) GetColumnValue(DocumentIDColumn, typeof(Guid), false);
    }
    /// <summary>
	/// Returns the column object for the DocumentType column
	/// </summary>
	/// <returns></returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual System.Data.DataColumn DocumentTypeColumn { 
    get {
      return TypedTable.DocumentTypeColumn;
	  }
    }
    /// <summary>
    /// (Max length=10)
    /// </summary>
    [MaxTextLength(10), DBDataType(typeof(string))]
    internal virtual string DocumentType { 
	  get {
        string output;
        return GetInterceptor("DocumentType", GetDocumentTypeImpl, out output) ? output : GetDocumentTypeImpl();
      }
	  set {
        // When SetInterceptor returns true it has taken the value and SetDocumentTypeImpl is
        // skipped; otherwise the value goes straight to the column. Every setter below follows
        // this pattern.
        if (!SetInterceptor("DocumentType", value, SetDocumentTypeImpl)) SetDocumentTypeImpl(value);
	  }
    }
    private string GetDocumentTypeImpl() {
      return (string) GetColumnValue(DocumentTypeColumn, typeof(string), false);
    }
    private void SetDocumentTypeImpl(string value) {
      // Writes the value as given; nothing on this path trims it or checks it against the length
      // attribute.
      SetColumnValue(DocumentTypeColumn, value);
    }
    /// <summary>
	/// Returns the column object for the Name column
	/// </summary>
	/// <returns></returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual System.Data.DataColumn NameColumn { 
    get {
      return TypedTable.NameColumn;
	  }
    }
    /// <summary>
    /// The original name of the report (Max length=80)
    /// </summary>
    [MaxTextLength(80), DBDataType(typeof(string))]
    internal virtual string Name { 
	  get {
        string output;
        return GetInterceptor("Name", GetNameImpl, out output) ? output : GetNameImpl();
      }
	  set {
        if (!SetInterceptor("Name", value, SetNameImpl)) SetNameImpl(value);
	  }
    }
    private string GetNameImpl() {
      return (string) GetColumnValue(NameColumn, typeof(string), false);
    }
    private void SetNameImpl(string value) {
      SetColumnValue(NameColumn, value);
    }
    /// <summary>
	/// Returns the column object for the MimeType column
	/// </summary>
	/// <returns></returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual System.Data.DataColumn MimeTypeColumn { 
    get {
      return TypedTable.MimeTypeColumn;
	  }
    }
    /// <summary>
    /// (Max length=25)
    /// </summary>
    [MaxTextLength(25), DBDataType(typeof(string))]
    internal virtual string MimeType { 
	  get {
        string output;
        // ReportDocumentLink.SetDocumentFromByteArray sets this to its PDF constant whatever file
        // extension it receives.
        return GetInterceptor("MimeType", GetMimeTypeImpl, out output) ? output : GetMimeTypeImpl();
      }
	  set {
        if (!SetInterceptor("MimeType", value, SetMimeTypeImpl)) SetMimeTypeImpl(value);
	  }
    }
    private string GetMimeTypeImpl() {
      return (string) GetColumnValue(MimeTypeColumn, typeof(string), false);
    }
    private void SetMimeTypeImpl(string value) {
      SetColumnValue(MimeTypeColumn, value);
    }
    /// <summary>
	/// Returns the column object for the ContentType column
	/// </summary>
	/// <returns></returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual System.Data.DataColumn ContentTypeColumn { 
    get {
      return TypedTable.ContentTypeColumn;
	  }
    }
    /// <summary>
    /// Currently could be either 'raw' or 'xp' (Max length=15)
    /// </summary>
    [MaxTextLength(15), DBDataType(typeof(string))]
    internal virtual string ContentType { 
	  get {
        string output;
        // ReportDocumentLink.SetDocumentFromByteArray writes its raw constant here.
        return GetInterceptor("ContentType", GetContentTypeImpl, out output) ? output : GetContentTypeImpl();
      }
	  set {
        if (!SetInterceptor("ContentType", value, SetContentTypeImpl)) SetContentTypeImpl(value);
	  }
    }
    private string GetContentTypeImpl() {
      return (string) GetColumnValue(ContentTypeColumn, typeof(string), false);
    }
    private void SetContentTypeImpl(string value) {
      SetColumnValue(ContentTypeColumn, value);
    }
    /// <summary>
	/// Returns the column object for the FileName column
	/// </summary>
	/// <returns></returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual System.Data.DataColumn FileNameColumn { 
    get {
      return TypedTable.FileNameColumn;
	  }
    }
    /// <summary>
    /// What the report is saved as when pushed to the user. (Max length=85)
    /// </summary>
    [MaxTextLength(85), DBDataType(typeof(string))]
    internal virtual string FileName { 
	  get {
        string output;
        // ReportDocumentLink.SetDocumentFromByteArray does not set this column; the name it
        // receives goes to Name instead.
        return GetInterceptor("FileName", GetFileNameImpl, out output) ? output : GetFileNameImpl();
      }
	  set {
        if (!SetInterceptor("FileName", value, SetFileNameImpl)) SetFileNameImpl(value);
	  }
    }
    private string GetFileNameImpl() {
      return (string) GetColumnValue(FileNameColumn, typeof(string), false);
    }
    private void SetFileNameImpl(string value) {
      SetColumnValue(FileNameColumn, value);
    }
    /// <summary>
	/// Returns the column object for the CreatedBy column
	/// </summary>
	/// <returns></returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual System.Data.DataColumn CreatedByColumn { 
    get {
      return TypedTable.CreatedByColumn;
	  }
    }
    /// <summary>
    /// (Max length=25)
    /// </summary>
    [MaxTextLength(25), DBDataType(typeof(string))]
    internal virtual string CreatedBy { 
	  get {
        string output;
        return GetInterceptor("CreatedBy", GetCreatedByImpl, out output) ? output : GetCreatedByImpl();
      }
	  set {
        if (!SetInterceptor("CreatedBy", value, SetCreatedByImpl)) SetCreatedByImpl(value);
	  }
    }
    private string GetCreatedByImpl() {
      // The only getter passing true as the third argument; CreatedByEntityColumn is likewise the
      // only entity column with true in its fourth argument. The three-argument
      // SetDocumentFromByteArray overload stores an empty string here.
      return (string) GetColumnValue(CreatedByColumn, typeof(string), true);
    }
    private void SetCreatedByImpl(string value) {
      SetColumnValue(CreatedByColumn, value);
    }
    /// <summary>
	/// Returns the column object for the CreatedOn column
	/// </summary>
	/// <returns></returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    internal virtual System.Data.DataColumn CreatedOnColumn { 
    get {
      return TypedTable.CreatedOnColumn;
	  }
    }
    [DBDataType(typeof(DateTime))]
    internal virtual DateTime CreatedOn { 
	  get {
        DateTime output;
        // ReportDocumentLink.SetDocumentFromByteArray fills this with DateTime.Now, which is local
        // time rather than UTC.
        return GetInterceptor("CreatedOn", GetCreatedOnImpl, out output) ? output : GetCreatedOnImpl();
      }
	  set {
        if (!SetInterceptor("CreatedOn", value, SetCreatedOnImpl)) SetCreatedOnImpl(value);
	  }
    }
    private DateTime GetCreatedOnImpl() {
      return (DateTime) GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
    }
    private void SetCreatedOnImpl(DateTime value) {
      SetColumnValue(CreatedOnColumn, value);
    }
    /// <summary>
	/// Returns the column object for the UserDocument column
	/// </summary>
	/// <returns></returns>
    [BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
    public virtual System.Data.DataColumn UserDocumentColumn { 
    get {
      return TypedTable.UserDocumentColumn;
	  }
    }
    /// <summary>
    /// Flag to determine whether document is a system generated report or an imported user document
    /// </summary>
    [DBDataType(typeof(bool))]
    public virtual bool UserDocument { 
	  get {
        bool output;
        // Public like DocumentID, while the other column properties are internal;
        // SetDocumentFromByteArray leaves this flag unset.
        return GetInterceptor("UserDocument", GetUserDocumentImpl, out output) ? output : GetUserDocumentImpl();
      }
	  set {
        if (!SetInterceptor("UserDocument", value, SetUserDocumentImpl)) SetUserDocumentImpl(value);
	  }
    }
    private bool GetUserDocumentImpl() {
      // The cast unboxes, so the stored value must be a bool.
      return (bool) GetColumnValue(UserDocumentColumn, typeof(bool), false);
    }
    private void SetUserDocumentImpl(bool value) {
      SetColumnValue(UserDocumentColumn, value);
    }
    /// <summary>
    /// Static metadata keyed to the ReportDocument entity type rather than this abstract class.
    /// DocumentID is the only entry with true in the fifth argument, and every entry uses ReadWrite
    /// access, including DocumentID, whose row property has no setter.
    /// </summary>
    public static readonly EntityColumn DocumentIDEntityColumn = new EntityColumn(typeof(ReportDocument), "DocumentID", typeof (System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn DocumentTypeEntityColumn = new EntityColumn(typeof(ReportDocument), "DocumentType", typeof (System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn NameEntityColumn = new EntityColumn(typeof(ReportDocument), "Name", typeof (System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn MimeTypeEntityColumn = new EntityColumn(typeof(ReportDocument), "MimeType", typeof (System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn ContentTypeEntityColumn = new EntityColumn(typeof(ReportDocument), "ContentType", typeof (System.String), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn FileNameEntityColumn = new EntityColumn(typeof(ReportDocument), "FileName", typeof (System.String), false, false, false, DataSourceAccessType.ReadWrite);
    /// <summary>
    /// Fourth argument true only here, the counterpart of the true flag in GetCreatedByImpl.
    /// </summary>
    public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ReportDocument), "CreatedBy", typeof (System.String), true, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ReportDocument), "CreatedOn", typeof (System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
    public static readonly EntityColumn UserDocumentEntityColumn = new EntityColumn(typeof(ReportDocument), "UserDocument", typeof (System.Boolean), false, false, false, DataSourceAccessType.ReadWrite);
  }

} // End of namespace
