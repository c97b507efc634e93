/*
 * Maps one row of the Declaration.Document table to typed properties, as the abstract base that
 * the sealed Document row class extends. Each scalar property reads and writes a DataColumn
 * fetched from the owning DocumentDataTable. Each relation property resolves a related entity
 * through EntityRelations and the persistence manager's default query strategy. Every data and
 * relation property first offers the get or set to an interceptor by property name, and falls back
 * to a private Impl method when the interceptor does not handle it. The two parent relations write
 * their parent's key into the CodeID and StatusID columns, so setting DocumentCode or
 * DocumentStatus also changes those scalar properties.
 */
#pragma warning disable 1591

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	using System;
	using System.Data;
	using System.ComponentModel;

	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;

	/// <summary>
	/// Entity implementing the CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DocumentDataTable table. 
	/// </summary>
	[global::System.Serializable()]
	public abstract class DocumentDataRow : DeclarationBusinessObjectBase , FensaFen.Persistence.Rdb.IRdbEntity {

		/// <summary>
		/// Protected because the class is abstract; the sealed Document row forwards its builder
		/// here, including the null builder passed by Document's private parameterless constructor.
		/// </summary>
		protected DocumentDataRow(System.Data.DataRowBuilder pRowBuilder):base(pRowBuilder) {
		} // Constructor

		/// <summary>
		///  Gets the data table derived from EntityTable containing this row.
		/// </summary>
		/// <value>A CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DocumentDataTable containing this row.</value>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DocumentDataTable TypedTable {
			// The cast holds because DocumentDataTable.NewRowFromBuilder is what creates Document
			// rows, and every column accessor below depends on this typed table.
			get { return (DocumentDataTable) base.Table;}
		} // TypedTable
		
		/// <summary>
		/// This method is not intended for public use.  It is needed to by the DocumentDataTable to retrieve the type of its rows.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static System.Type GetTableType(){
			// Declared new static so it hides the base class member of the same name and reports
			// the table type that belongs to this row type.
			return typeof(DocumentDataTable);
		} // GetTableType

		/// <summary>
		/// Gets the SQL WHERE clause which EntityManager is using internally to query current row.  Empty string when the query contains no parameters.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return "";} }
		
		/// <summary>
		/// Gets a value indicating whether internal query used by this EntityManager is using sql distinct clause or not.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get { return false; } }
		#region Relationship Properties

		/// <summary>
		/// The DocumentCode that is related to this DocumentDataRow by the DocumentCode_Document relation.
		/// </summary>
		[RelationPropertyAttribute("DocumentCode_Document", FensaFen.Persistence.QueryDirection.Forward)]
		public virtual DocumentCode DocumentCode {
			get { 
				DocumentCode value;
				// If an interceptor registered under "DocumentCode" handles the get, its out value
				// is returned; otherwise the parent is looked up directly through
				// GetDocumentCodeImpl.
				if ( this.GetInterceptor<DocumentCode>("DocumentCode", delegate { return GetDocumentCodeImpl(); }, out value)) return value;
				return GetDocumentCodeImpl(); 
			} // get
			set { 
				// When SetInterceptor returns false, SetDocumentCodeImpl runs with the original
				// value; the interceptor is also handed that method so it can apply the change
				// itself.
				if (!this.SetInterceptor<DocumentCode>("DocumentCode", value, delegate(DocumentCode pNewValue) {  SetDocumentCodeImpl(pNewValue); })) SetDocumentCodeImpl(value); 
			} // set
		} // DocumentCode

		private DocumentCode GetDocumentCodeImpl(){
			// Finds the DocumentCode parent by following the DocumentCode_Document relation
			// forward from this row, using the manager's default query strategy rather than one
			// chosen by the caller.
			return this.GetParent<DocumentCode>(EntityRelations.DocumentCode_Document, this.PersistenceManager.DefaultQueryStrategy);
		} // GetDocumentCodeImpl()
			
		private void SetDocumentCodeImpl(DocumentCode value) {
			// A null parent clears the CodeID foreign key instead of copying a key, which detaches
			// this document from its code.
			if (value == null) {
				this.SetNull(this.CodeIDColumn);
			} // if
			else {
				// Copies the parent's DocumentCodeID column value into this row's CodeID column;
				// for example, assigning a code whose DocumentCodeID is G leaves CodeID equal to
				// G.
				this.SetColumnValue(this.CodeIDColumn, value, value.DocumentCodeIDColumn);
			} //if-else
			// Raised after either branch, so the relation change is announced whether the key was
			// copied or cleared.
			OnPropertyChanged(new PropertyChangedEventArgs("DocumentCode"));			
		} // SetDocumentCodeImpl(value)

		/// <summary>
		/// The DocumentStatus that is related to this DocumentDataRow by the DocumentStatus_Document relation.
		/// </summary>
		[RelationPropertyAttribute("DocumentStatus_Document", FensaFen.Persistence.QueryDirection.Forward)]
		public virtual DocumentStatus DocumentStatus {
			get { 
				DocumentStatus value;
				// Same interceptor-then-fallback pattern as DocumentCode, keyed by the name
				// "DocumentStatus".
				if ( this.GetInterceptor<DocumentStatus>("DocumentStatus", delegate { return GetDocumentStatusImpl(); }, out value)) return value;
				return GetDocumentStatusImpl(); 
			} // get
			set { 
				if (!this.SetInterceptor<DocumentStatus>("DocumentStatus", value, delegate(DocumentStatus pNewValue) {  SetDocumentStatusImpl(pNewValue); })) SetDocumentStatusImpl(value); 
			} // set
		} // DocumentStatus

		private DocumentStatus GetDocumentStatusImpl(){
			// Resolves the status parent by following DocumentStatus_Document forward, with the
			// default query strategy.
			return this.GetParent<DocumentStatus>(EntityRelations.DocumentStatus_Document, this.PersistenceManager.DefaultQueryStrategy);
		} // GetDocumentStatusImpl()
			
		private void SetDocumentStatusImpl(DocumentStatus value) {
			if (value == null) {
				// Null clears StatusID, the same column the StatusID property reads as a nullable
				// Guid.
				this.SetNull(this.StatusIDColumn);
			} // if
			else {
				// Copies the status entity's DocumentStatusID value into this row's StatusID
				// column.
				this.SetColumnValue(this.StatusIDColumn, value, value.DocumentStatusIDColumn);
			} //if-else
			// Announces the relation change after the key column has been updated in either
			// branch.
			OnPropertyChanged(new PropertyChangedEventArgs("DocumentStatus"));			
		} // SetDocumentStatusImpl(value)

		/// <summary>
		/// The ItemDocument that is related to this DocumentDataRow by the Document_ItemDocument relation.
		/// </summary>
		[RelationPropertyAttribute("Document_ItemDocument", FensaFen.Persistence.QueryDirection.Reverse)]
		public virtual ItemDocument ItemDocument {
			get { 
				ItemDocument value;
				// This relation has no setter, so ItemDocument can only be read from this side.
				if ( this.GetInterceptor<ItemDocument>("ItemDocument", delegate { return GetItemDocumentImpl(); }, out value)) return value;
				return GetItemDocumentImpl(); 
			} // get
		} // property

		private ItemDocument GetItemDocumentImpl(){
			// GetChild returns a single ItemDocument rather than a list, following
			// Document_ItemDocument in the reverse direction with the default query strategy.
			return this.GetChild<ItemDocument>(EntityRelations.Document_ItemDocument, this.PersistenceManager.DefaultQueryStrategy);
		} // GetItemDocumentImpl()
			

		/// <summary>
		/// The SadHeaderDocument that is related to this DocumentDataRow by the Document_SadHeaderDocument relation.
		/// </summary>
		[RelationPropertyAttribute("Document_SadHeaderDocument", FensaFen.Persistence.QueryDirection.Reverse)]
		public virtual SadHeaderDocument SadHeaderDocument {
			get { 
				SadHeaderDocument value;
				// Read-only like ItemDocument; the interceptor may supply the value before the
				// direct lookup runs.
				if ( this.GetInterceptor<SadHeaderDocument>("SadHeaderDocument", delegate { return GetSadHeaderDocumentImpl(); }, out value)) return value;
				return GetSadHeaderDocumentImpl(); 
			} // get
		} // property

		private SadHeaderDocument GetSadHeaderDocumentImpl(){
			// Same single-child lookup as ItemDocument, over the Document_SadHeaderDocument
			// relation.
			return this.GetChild<SadHeaderDocument>(EntityRelations.Document_SadHeaderDocument, this.PersistenceManager.DefaultQueryStrategy);
		} // GetSadHeaderDocumentImpl()
			
		#endregion

		#region Column Accessors

		/// <summary>
		/// The data column associated with the DocumentID property. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DocumentIDColumn { 
			// Column handles come from the typed table, whose getter caches each DataColumn after
			// the first lookup by name.
			get { return TypedTable.DocumentIDColumn; }
		} // DocumentIDColumn

		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid DocumentID { 
			get { 
				System.Guid value;
				// DocumentID has no setter, so this property only reads the key.
				if ( this.GetInterceptor<System.Guid>("DocumentID", delegate { return GetDocumentIDImpl(); }, out value)) return value;
				return GetDocumentIDImpl(); 
			} // get
		} // property

		private System.Guid GetDocumentIDImpl(){
			// The false argument asks for a non-nullable read, matching the Guid return type.
			return (System.Guid) this.GetColumnValue(this.DocumentIDColumn, typeof(System.Guid), false);
		} // GetDocumentIDImpl()
			


		/// <summary>
		/// The data column associated with the StatusID property. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn StatusIDColumn { 
			get { return TypedTable.StatusIDColumn; }
		} // StatusIDColumn

		[DBDataType(typeof(System.Guid))]
		public virtual System.Nullable<System.Guid> StatusID { 
			get { 
				System.Nullable<System.Guid> value;
				if ( this.GetInterceptor<System.Nullable<System.Guid>>("StatusID", delegate { return GetStatusIDImpl(); }, out value)) return value;
				return GetStatusIDImpl(); 
			} // get
			set { 
				if (!this.SetInterceptor<System.Nullable<System.Guid>>("StatusID", value, delegate(System.Nullable<System.Guid> pNewValue) {  SetStatusIDImpl(pNewValue); })) SetStatusIDImpl(value); 
			} // set
		} // property

		private System.Nullable<System.Guid> GetStatusIDImpl(){
			// Passes true so an empty status column can come back as a nullable Guid; this is the
			// column the DocumentStatus setter fills or clears.
			return (System.Nullable<System.Guid>) this.GetColumnValue(this.StatusIDColumn, typeof(System.Guid), true);
		} // GetStatusIDImpl()
			
		private void SetStatusIDImpl(System.Nullable<System.Guid> value) {
			// Writing StatusID directly changes which DocumentStatus the relation getter resolves,
			// but this method itself raises no DocumentStatus PropertyChanged event, unlike
			// SetDocumentStatusImpl.
			this.SetColumnValue(this.StatusIDColumn, value);
		} // SetStatusIDImpl(value)

		/// <summary>
		/// The data column associated with the CodeID property. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn CodeIDColumn { 
			get { return TypedTable.CodeIDColumn; }
		} // CodeIDColumn

		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CodeID { 
			get { 
				System.Guid value;
				if ( this.GetInterceptor<System.Guid>("CodeID", delegate { return GetCodeIDImpl(); }, out value)) return value;
				return GetCodeIDImpl(); 
			} // get
			set { 
				if (!this.SetInterceptor<System.Guid>("CodeID", value, delegate(System.Guid pNewValue) {  SetCodeIDImpl(pNewValue); })) SetCodeIDImpl(value); 
			} // set
		} // property

		private System.Guid GetCodeIDImpl(){
			// CodeID is the foreign key that the DocumentCode relation reads through GetParent and
			// writes in SetDocumentCodeImpl.
			return (System.Guid) this.GetColumnValue(this.CodeIDColumn, typeof(System.Guid), false);
		} // GetCodeIDImpl()
			
		private void SetCodeIDImpl(System.Guid value) {
			// Assigning CodeID directly retargets the DocumentCode relation; this method itself
			// raises no DocumentCode change notification.
			this.SetColumnValue(this.CodeIDColumn, value);
		} // SetCodeIDImpl(value)

		/// <summary>
		/// The data column associated with the Part property. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn PartColumn { 
			get { return TypedTable.PartColumn; }
		} // PartColumn

		[DBDataType(typeof(string))]
		[MaxTextLength(5)]
		public virtual string Part { 
			get { 
				string value;
				if ( this.GetInterceptor<string>("Part", delegate { return GetPartImpl(); }, out value)) return value;
				return GetPartImpl(); 
			} // get
			set { 
				if (!this.SetInterceptor<string>("Part", value, delegate(string pNewValue) {  SetPartImpl(pNewValue); })) SetPartImpl(value); 
			} // set
		} // property

		private string GetPartImpl(){
			// Part is read as nullable text; the MaxTextLength(5) attribute declares its limit,
			// and this method does not check the length itself.
			return (string) this.GetColumnValue(this.PartColumn, typeof(string), true);
		} // GetPartImpl()
			
		private void SetPartImpl(string value) {
			// Stores the value as given; any length enforcement happens outside this method.
			this.SetColumnValue(this.PartColumn, value);
		} // SetPartImpl(value)

		/// <summary>
		/// The data column associated with the Quantity property. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn QuantityColumn { 
			get { return TypedTable.QuantityColumn; }
		} // QuantityColumn

		[DBDataType(typeof(double))]
		public virtual System.Nullable<double> Quantity { 
			get { 
				System.Nullable<double> value;
				if ( this.GetInterceptor<System.Nullable<double>>("Quantity", delegate { return GetQuantityImpl(); }, out value)) return value;
				return GetQuantityImpl(); 
			} // get
			set { 
				if (!this.SetInterceptor<System.Nullable<double>>("Quantity", value, delegate(System.Nullable<double> pNewValue) {  SetQuantityImpl(pNewValue); })) SetQuantityImpl(value); 
			} // set
		} // property

		private System.Nullable<double> GetQuantityImpl(){
			// The typeof(double) argument names the column's underlying type, while true allows a
			// null result for the nullable double.
			return (System.Nullable<double>) this.GetColumnValue(this.QuantityColumn, typeof(double), true);
		} // GetQuantityImpl()
			
		private void SetQuantityImpl(System.Nullable<double> value) {
			this.SetColumnValue(this.QuantityColumn, value);
		} // SetQuantityImpl(value)

		/// <summary>
		/// The data column associated with the Reference property. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ReferenceColumn { 
			get { return TypedTable.ReferenceColumn; }
		} // ReferenceColumn

		[DBDataType(typeof(string))]
		[MaxTextLength(35)]
		public virtual string Reference { 
			get { 
				string value;
				if ( this.GetInterceptor<string>("Reference", delegate { return GetReferenceImpl(); }, out value)) return value;
				return GetReferenceImpl(); 
			} // get
			set { 
				if (!this.SetInterceptor<string>("Reference", value, delegate(string pNewValue) {  SetReferenceImpl(pNewValue); })) SetReferenceImpl(value); 
			} // set
		} // property

		private string GetReferenceImpl(){
			// Reference is nullable text with a declared maximum of 35 characters.
			return (string) this.GetColumnValue(this.ReferenceColumn, typeof(string), true);
		} // GetReferenceImpl()
			
		private void SetReferenceImpl(string value) {
			this.SetColumnValue(this.ReferenceColumn, value);
		} // SetReferenceImpl(value)

		/// <summary>
		/// The data column associated with the Reason property. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ReasonColumn { 
			get { return TypedTable.ReasonColumn; }
		} // ReasonColumn

		[DBDataType(typeof(string))]
		[MaxTextLength(70)]
		public virtual string Reason { 
			get { 
				string value;
				if ( this.GetInterceptor<string>("Reason", delegate { return GetReasonImpl(); }, out value)) return value;
				return GetReasonImpl(); 
			} // get
			set { 
				if (!this.SetInterceptor<string>("Reason", value, delegate(string pNewValue) {  SetReasonImpl(pNewValue); })) SetReasonImpl(value); 
			} // set
		} // property

		private string GetReasonImpl(){
			// Reason is nullable text with a declared maximum of 70 characters.
			return (string) this.GetColumnValue(this.ReasonColumn, typeof(string), true);
		} // GetReasonImpl()
			
		private void SetReasonImpl(string value) {
			this.SetColumnValue(this.ReasonColumn, value);
		} // SetReasonImpl(value)

		/// <summary>
		/// The data column associated with the RowVersion property. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn RowVersionColumn { 
			// RowVersion is the column that DocumentDataTable's table mapping names as its
			// concurrency column.
			get { return TypedTable.RowVersionColumn; }
		} // RowVersionColumn

		[DBDataType(typeof(Int32))]
		public virtual int RowVersion { 
			get { 
				int value;
				if ( this.GetInterceptor<int>("RowVersion", delegate { return GetRowVersionImpl(); }, out value)) return value;
				return GetRowVersionImpl(); 
			} // get
			set { 
				if (!this.SetInterceptor<int>("RowVersion", value, delegate(int pNewValue) {  SetRowVersionImpl(pNewValue); })) SetRowVersionImpl(value); 
			} // set
		} // property

		private int GetRowVersionImpl(){
			// Read as a non-nullable int, so the column is expected to hold a value.
			return (int) this.GetColumnValue(this.RowVersionColumn, typeof(int), false);
		} // GetRowVersionImpl()
			
		private void SetRowVersionImpl(int value) {
			// Overwrites the concurrency column value held in this row.
			this.SetColumnValue(this.RowVersionColumn, value);
		} // SetRowVersionImpl(value)

		#endregion

		#region EntityColumns
		/// <summary>
		/// Static column descriptors for the Document entity type; the first flag matches the
		/// nullability each getter passes to GetColumnValue (true for StatusID, Part, Quantity,
		/// Reference and Reason), and the second flag is set only on DocumentID.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn DocumentIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Document), "DocumentID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn StatusIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Document), "StatusID", typeof(System.Guid), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn CodeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Document), "CodeID", typeof(System.Guid), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn PartEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Document), "Part", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn QuantityEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Document), "Quantity", typeof(double), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ReferenceEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Document), "Reference", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ReasonEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Document), "Reason", typeof(string), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		/// <summary>
		/// Every descriptor here, RowVersion included, uses DataSourceAccessType.ReadWrite.
		/// </summary>
		public static readonly FensaFen.Persistence.EntityColumn RowVersionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.Document), "RowVersion", typeof(int), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		#endregion

	} // class
} // namespace

#pragma warning restore 1591
