#pragma warning disable 1591

namespace CYRETIX.Sequoia.DataProviders.Declaration.DevForce {
	using System;
	using System.Data;
	using System.ComponentModel;

	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;

	/// <summary>
	/// Entity implementing the CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DocumentStatusDataTable table. 
	/// </summary>
	[global::System.Serializable()]
	public abstract class DocumentStatusDataRow : DeclarationBusinessObjectBase , FensaFen.Persistence.Rdb.IRdbEntity {

		protected DocumentStatusDataRow(System.Data.DataRowBuilder pRowBuilder):base(pRowBuilder) {
		} // Constructor

		/// <summary>
		///  Gets the data table derived from EntityTable containing this row.
		/// </summary>
		/// <value>A CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DocumentStatusDataTable containing this row.</value>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public DocumentStatusDataTable TypedTable {
			get { return (DocumentStatusDataTable) base.Table;}
		} // TypedTable
		
		/// <summary>
		/// This method is not intended for public use.  It is needed to by the DocumentStatusDataTable to retrieve the type of its rows.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new static System.Type GetTableType(){
			return typeof(DocumentStatusDataTable);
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
		/// Read Only strongly-typed collection of <see cref="CpcMeasures" /> entities related to this <see cref="DocumentStatus" /> by the DocumentStatus_CpcMeasures relationship.
		/// </summary>
		[RelationPropertyAttribute("DocumentStatus_CpcMeasures", FensaFen.Persistence.QueryDirection.Reverse)]
		public virtual FensaFen.Persistence.ReadOnlyEntityList<CpcMeasures> CpcMeasuresList {
			get { 
				FensaFen.Persistence.ReadOnlyEntityList<CpcMeasures> value;
				if ( this.GetInterceptor<FensaFen.Persistence.ReadOnlyEntityList<CpcMeasures>>("CpcMeasuresList", delegate { return GetCpcMeasuresListImpl(); }, out value)) return value;
				return GetCpcMeasuresListImpl(); 
			} // get
		} // property

		private FensaFen.Persistence.ReadOnlyEntityList<CpcMeasures> GetCpcMeasuresListImpl(){
			return this.GetManagedChildren<CpcMeasures>(EntityRelations.DocumentStatus_CpcMeasures);
		} // GetCpcMeasuresListImpl()
			
		#endregion

		#region Column Accessors

		/// <summary>
		/// The data column associated with the DocumentStatusID property. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn DocumentStatusIDColumn { 
			get { return TypedTable.DocumentStatusIDColumn; }
		} // DocumentStatusIDColumn

		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid DocumentStatusID { 
			get { 
				System.Guid value;
				if ( this.GetInterceptor<System.Guid>("DocumentStatusID", delegate { return GetDocumentStatusIDImpl(); }, out value)) return value;
				return GetDocumentStatusIDImpl(); 
			} // get
		} // property

		private System.Guid GetDocumentStatusIDImpl(){
			return (System.Guid) this.GetColumnValue(this.DocumentStatusIDColumn, typeof(System.Guid), false);
		} // GetDocumentStatusIDImpl()
			


		/// <summary>
		/// The data column associated with the Code property. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		[BindingBrowsable(false)]
		public virtual System.Data.DataColumn CodeColumn { 
			get { return TypedTable.CodeColumn; }
		} // CodeColumn

		[DBDataType(typeof(string))]
		[MaxTextLength(2)]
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
			return (string) this.GetColumnValue(this.CodeColumn, typeof(string), false);
		} // GetCodeImpl()
			
		private void SetCodeImpl(string value) {
			this.SetColumnValue(this.CodeColumn, value);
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
		[MaxTextLength(200)]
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
			return (string) this.GetColumnValue(this.DescriptionColumn, typeof(string), false);
		} // GetDescriptionImpl()
			
		private void SetDescriptionImpl(string value) {
			this.SetColumnValue(this.DescriptionColumn, value);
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
			return (System.Nullable<System.DateTime>) this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true);
		} // GetModifiedOnImpl()
			
		private void SetModifiedOnImpl(System.Nullable<System.DateTime> value) {
			this.SetColumnValue(this.ModifiedOnColumn, value);
		} // SetModifiedOnImpl(value)

		#endregion

		#region EntityColumns
		public static readonly FensaFen.Persistence.EntityColumn DocumentStatusIDEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DocumentStatus), "DocumentStatusID", typeof(System.Guid), false, true, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn CodeEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DocumentStatus), "Code", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn DescriptionEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DocumentStatus), "Description", typeof(string), false, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		public static readonly FensaFen.Persistence.EntityColumn ModifiedOnEntityColumn = new FensaFen.Persistence.EntityColumn(typeof(CYRETIX.Sequoia.DataProviders.Declaration.DevForce.DocumentStatus), "ModifiedOn", typeof(System.DateTime), true, false, false, FensaFen.Persistence.DataSourceAccessType.ReadWrite);
		#endregion

	} // class
} // namespace

#pragma warning restore 1591
