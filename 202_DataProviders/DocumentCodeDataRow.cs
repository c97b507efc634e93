#pragma warning disable 1591

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	using System;
	using System.Data;
	using System.ComponentModel;

	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;

	/// <summary>
	/// Entity implementing the CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DocumentCodeDataTable table. 
	/// </summary>
	[global::System.Serializable()]
	public abstract partial class DocumentCodeDataRow : DeclarationBusinessObjectBase , FensaFen.Persistence.Rdb.IRdbEntity {

		protected DocumentCodeDataRow(System.Data.DataRowBuilder pRowBuilder):base(pRowBuilder) {
		} // Constructor

		/// <summary>
		///  Gets the data table derived from EntityTable containing this row.
		/// </summary>
		/// <value>A CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DocumentCodeDataTable containing this row.</value>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DocumentCodeDataTable TypedTable {
			get { return (DocumentCodeDataTable) base.Table;}
		} // TypedTable
		
		/// <summary>
		/// This method is not intended for public use.  It is needed to by the DocumentCodeDataTable to retrieve the type of its rows.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static System.Type GetTableType(){
			return typeof(DocumentCodeDataTable);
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
		/// Read Only strongly-typed collection of <see cref="CpcMeasures" /> entities related to this <see cref="DocumentCode" /> by the DocumentCode_CpcMeasures relationship.
		/// </summary>
		[RelationPropertyAttribute("DocumentCode_CpcMeasures", FensaFen.Persistence.QueryDirection.Reverse)]
		public virtual FensaFen.Persistence.ReadOnlyEntityList<CpcMeasures> CpcMeasuresList {
			get { 
				FensaFen.Persistence.ReadOnlyEntityList<CpcMeasures> value;
				if ( this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<CpcMeasures>>("CpcMeasuresList", delegate { return GetCpcMeasuresListImpl(); }, out value)) return value;
				return GetCpcMeasuresListImpl(); 
			} // get
		} // property

		private FensaFen.Persistence.ReadOnlyEntityList<CpcMeasures> GetCpcMeasuresListImpl(){
			return this.GetManagedChildren<CpcMeasures>(EntityRelations.DocumentCode_CpcMeasures);
		} // GetCpcMeasuresListImpl()
			

		/// <summary>
		/// Read Only strongly-typed collection of <see cref="Document" /> entities related to this <see cref="DocumentCode" /> by the DocumentCode_Document relationship.
		/// </summary>
		[RelationPropertyAttribute("DocumentCode_Document", FensaFen.Persistence.QueryDirection.Reverse)]
		public virtual FensaFen.Persistence.ReadOnlyEntityList<Document> DocumentList {
			get { 
				FensaFen.Persistence.ReadOnlyEntityList<Document> value;
				if ( this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<Document>>("DocumentList", delegate { return GetDocumentListImpl(); }, out value)) return value;
				return GetDocumentListImpl(); 
			} // get
		} // property

		private FensaFen.Persistence.ReadOnlyEntityList<Document> GetDocumentListImpl(){
			return this.GetManagedChildren<Document>(EntityRelations.DocumentCode_Document);
		} // GetDocumentListImpl()
			
		#endregion

		#region Column Accessors

		/// <summary>
		/// The data column associated with the DocumentCodeID property. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DocumentCodeIDColumn { 
			get { return TypedTable.DocumentCodeIDColumn; }
		} // DocumentCodeIDColumn

		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid DocumentCodeID { 
			get { 
				System.Guid value;
				if ( this.GetInterceptor<System.Guid>("DocumentCodeID", delegate { return GetDocumentCodeIDImpl(); }, out value)) return value;
				return GetDocumentCodeIDImpl(); 
			} // get
		} // property

		private System.Guid GetDocumentCodeIDImpl(){
			return (System.Guid) this.GetColumnValue(DocumentCodeDataRow.DocumentCodeIDEntityColumn, typeof(System.Guid), false);
		} // GetDocumentCodeIDImpl()
			


		/// <summary>
		/// The data column associated with the Code property. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn CodeColumn { 
			get { return TypedTable.CodeColumn; }
		} // CodeColumn

		[DBDataType(typeof(string))]
		[MaxTextLength(4)]
		public virtual string Code { 
			get { 
				string value;
				if ( this.GetInterceptor<string>("Code", delegate { return GetCodeImpl(); }, out value)) return value;
				return GetCodeImpl(); 
			} // get
			set { 
				if (!this.SetInterceptor<string>("Code", value, delegate(string pNewValue) {  SetCodeImpl(pNewValue); })) SetCodeImpl(value); 
			} // set
		} // property

		private string GetCodeImpl(){
			return (string) this.GetColumnValue(DocumentCodeDataRow.CodeEntityColumn, typeof(string), false);
		} // GetCodeImpl()
			
		private void SetCodeImpl(string value) {
			this.SetColumnValue(DocumentCodeDataRow.CodeEntityColumn, value);
		} // SetCodeImpl(value)

		/// <summary>
		/// The data column associated with the Description property. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DescriptionColumn { 
			get { return TypedTable.DescriptionColumn; }
		} // DescriptionColumn

		[DBDataType(typeof(string))]
		[MaxTextLength(100)]
		public virtual string Description { 
			get { 
				string value;
				if ( this.GetInterceptor<string>("Description", delegate { return GetDescriptionImpl(); }, out value)) return value;
				return GetDescriptionImpl(); 
			} // get
			set { 
				if (!this.SetInterceptor<string>("Description", value, delegate(string pNewValue) {  SetDescriptionImpl(pNewValue); })) SetDescriptionImpl(value); 
			} // set
		} // property

		private string GetDescriptionImpl(){
			return (string) this.GetColumnValue(DocumentCodeDataRow.DescriptionEntityColumn, typeof(string), false);
		} // GetDescriptionImpl()
			
		private void SetDescriptionImpl(string value) {
			this.SetColumnValue(DocumentCodeDataRow.DescriptionEntityColumn, value);
		} // SetDescriptionImpl(value)

		/// <summary>
		/// The data column associated with the ModifiedOn property. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn ModifiedOnColumn { 
			get { return TypedTable.ModifiedOnColumn; }
		} // ModifiedOnColumn

		[DBDataType(typeof(System.DateTime))]
		public virtual System.Nullable<System.DateTime> ModifiedOn { 
			get { 
				System.Nullable<System.DateTime> value;
				if ( this.GetInterceptor<System.Nullable<System.DateTime>>("ModifiedOn", delegate { return GetModifiedOnImpl(); }, out value)) return value;
				return GetModifiedOnImpl(); 
			} // get
			set { 
				if (!this.SetInterceptor<System.Nullable<System.DateTime>>("ModifiedOn", value, delegate(System.Nullable<System.DateTime> pNewValue) {  SetModifiedOnImpl(pNewValue); })) SetModifiedOnImpl(value); 
			} // set
		} // property

		private System.Nullable<System.DateTime> GetModifiedOnImpl(){
			return (System.Nullable<System.DateTime>) this.GetColumnValue(DocumentCodeDataRow.ModifiedOnEntityColumn, typeof(System.DateTime), true);
		} // GetModifiedOnImpl()
			
		private void SetModifiedOnImpl(System.Nullable<System.DateTime> value) {
			this.SetColumnValue(DocumentCodeDataRow.ModifiedOnEntityColumn, value);
		} // SetModifiedOnImpl(value)

		#endregion

		#region EntityColumns
		public static readonly FensaFen.Persistence.EntityColumn DocumentCodeIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DocumentCode), "DocumentCodeID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn CodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DocumentCode), "Code", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DocumentCode), "Description", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DocumentCode), "ModifiedOn", typeof(System.DateTime), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		#endregion

	} // class
} // namespace

#pragma warning restore 1591
