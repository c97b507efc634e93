#pragma warning disable 1591
namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.ComponentModel;
	using System.Data;
	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	
	/// <summary>
	/// Represents a single row of data in the <see cref="StockHeaderDataTable"/>. 
	/// This is a strongly typed <see cref="CYRETIXBusinessObject"/>.
	/// </summary>
	[Serializable()]
	public abstract class StockHeaderDataRow : CYRETIXBusinessObject, IRdbEntity {
	
							
		/// <summary>
		/// Initializes an instance of this class using the specified <see cref="DataRowBuilder"/>.
		/// </summary>
		/// <param name="pRowBuilder">Builds this instance.</param>
		protected StockHeaderDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {  }
	
		///<summary>
		///Gets the typed table to which this row belongs.
		///</summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public StockHeaderDataTable TypedTable {
			get { return (StockHeaderDataTable) base.Table; }
		}
		
		/// <summary>
		/// Returns the <see cref="Type"/> of the DataTable that contains all <see cref="StockHeader"/> rows. 
		/// </summary>
		/// <returns> typeof(StockHeaderDataTable)</returns>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static System.Type GetTableType() {
			return typeof(StockHeaderDataTable);
		}
	
		/// <summary>
		/// Returns a WHERE clause used when making insert/update/delete/Refresh queries.
		/// </summary>
		/// <value>"" or a WHERE clause that matches what table primary key values are used by these queries.</value> 
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get { return ""; }
		}
	
		/// <summary>
		/// If the entity has a one-to-many relationship to a child entity and a one-to-one relationship
		/// to a parent entity may need to return "true" to prevent SQL syntax errors caused by duplicate rows.
		/// The subclass can override this property and should return "true" if it has/may have children or extensions.
		/// </summary>
		/// <value>True if the WHERE/ON/UNION clause is not guaranteed to generate distinct rows.</value> 
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get { return false; }
		}
		
		/// <summary>
		/// Contains a list of child <see cref="JobTaskStatusStockHeader"/> that belong to this row.
		/// </summary>
		[RelationProperty("StockHeader_JobTaskStatusStockHeader", QueryDirection.ChildQuery)]
		public virtual ReadOnlyEntityList<JobTaskStatusStockHeader> JobTaskStatusStockHeaders {
			get {
				ReadOnlyEntityList<JobTaskStatusStockHeader> ix;
			  if (GetInterceptor<ReadOnlyEntityList<JobTaskStatusStockHeader>>("JobTaskStatusStockHeaders", GetJobTaskStatusStockHeadersImpl, out ix)) { return ix; }
			  return GetJobTaskStatusStockHeadersImpl();
		  }
		}
		
		private ReadOnlyEntityList<JobTaskStatusStockHeader> GetJobTaskStatusStockHeadersImpl() {
			return GetManagedChildren<JobTaskStatusStockHeader>(EntityRelations.StockHeader_JobTaskStatusStockHeader);
		}
		
		/// <summary>
		/// Gets or sets the parent <see cref="CustomsWarehouseAuthorisation"/> of this row.
		/// </summary>
		[RelationProperty("CustomsWarehouseAuthorisation_StockHeader", QueryDirection.ParentQuery)]
		public virtual CustomsWarehouseAuthorisation CustomsWarehouseAuthorisation {
			get {
				CustomsWarehouseAuthorisation ix;
			  if (GetInterceptor<CustomsWarehouseAuthorisation>("CustomsWarehouseAuthorisation", GetCustomsWarehouseAuthorisationImpl, out ix)) { return ix; }
			  return GetCustomsWarehouseAuthorisationImpl();
		  }
			
			set {
				if (!SetInterceptor<CustomsWarehouseAuthorisation>("CustomsWarehouseAuthorisation", value, SetCustomsWarehouseAuthorisationImpl)) SetCustomsWarehouseAuthorisationImpl(value);
			}
		}
		
		private CustomsWarehouseAuthorisation GetCustomsWarehouseAuthorisationImpl() {
			return GetParent<CustomsWarehouseAuthorisation>(EntityRelations.CustomsWarehouseAuthorisation_StockHeader, base.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetCustomsWarehouseAuthorisationImpl(CustomsWarehouseAuthorisation value) {
			if (value == null) 
				SetNull(this.WarehouseAuthorisationIDColumn);
			else 
				this.SetColumnValue(this.WarehouseAuthorisationIDColumn, value, value.CustomsWarehouseAuthorisationIDColumn);
			
			OnPropertyChanged(new PropertyChangedEventArgs("CustomsWarehouseAuthorisation"));
		}
		
		/// <summary>
		/// Gets or sets the parent <see cref="CustomsWarehouseSite"/> of this row.
		/// </summary>
		[RelationProperty("CustomsWarehouseSite_StockHeader", QueryDirection.ParentQuery)]
		public virtual CustomsWarehouseSite CustomsWarehouseSite {
			get {
				CustomsWarehouseSite ix;
			  if (GetInterceptor<CustomsWarehouseSite>("CustomsWarehouseSite", GetCustomsWarehouseSiteImpl, out ix)) { return ix; }
			  return GetCustomsWarehouseSiteImpl();
		  }
			
			set {
				if (!SetInterceptor<CustomsWarehouseSite>("CustomsWarehouseSite", value, SetCustomsWarehouseSiteImpl)) SetCustomsWarehouseSiteImpl(value);
			}
		}
		
		private CustomsWarehouseSite GetCustomsWarehouseSiteImpl() {
			return GetParent<CustomsWarehouseSite>(EntityRelations.CustomsWarehouseSite_StockHeader, base.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetCustomsWarehouseSiteImpl(CustomsWarehouseSite value) {
			if (value == null) 
				SetNull(this.WarehouseSiteIDColumn);
			else 
				this.SetColumnValue(this.WarehouseSiteIDColumn, value, value.CustomsWarehouseSiteIDColumn);
			
			OnPropertyChanged(new PropertyChangedEventArgs("CustomsWarehouseSite"));
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'StockHeaderID' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn StockHeaderIDColumn {
			get { return this.TypedTable.StockHeaderIDColumn; }
		}
		
		 
		/// <summary>
		/// *** Primary Key ***
		/// This dataclass property maps to the 'StockHeaderID' Column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid StockHeaderID { 
			get {
				System.Guid ix;
      if (GetInterceptor<System.Guid>("StockHeaderID", GetStockHeaderIDImpl, out ix)) { return ix; }
		  return GetStockHeaderIDImpl();
		  }
		}
		
		private System.Guid GetStockHeaderIDImpl() {
			return ((System.Guid)(this.GetColumnValue(this.StockHeaderIDColumn, typeof(System.Guid), false)));
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'DepositorID' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DepositorIDColumn {
			get { return this.TypedTable.DepositorIDColumn; }
		}
		
		 
		/// <summary>
		///
		/// This dataclass property maps to the 'DepositorID' Column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid DepositorID { 
			get {
				System.Guid ix;
      if (GetInterceptor<System.Guid>("DepositorID", GetDepositorIDImpl, out ix)) { return ix; }
		  return GetDepositorIDImpl();
		  }
			
			set {
				if (!SetInterceptor<System.Guid>("DepositorID", value, SetDepositorIDImpl)) SetDepositorIDImpl(value);
			}
		}
		
		private System.Guid GetDepositorIDImpl() {
			return ((System.Guid)(this.GetColumnValue(this.DepositorIDColumn, typeof(System.Guid), false)));
		}
		
		private void SetDepositorIDImpl(System.Guid value) {
			this.SetColumnValue(this.DepositorIDColumn, value);
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'OwnerID' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn OwnerIDColumn {
			get { return this.TypedTable.OwnerIDColumn; }
		}
		
		 
		/// <summary>
		///
		/// This dataclass property maps to the 'OwnerID' Column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid OwnerID { 
			get {
				System.Guid ix;
      if (GetInterceptor<System.Guid>("OwnerID", GetOwnerIDImpl, out ix)) { return ix; }
		  return GetOwnerIDImpl();
		  }
			
			set {
				if (!SetInterceptor<System.Guid>("OwnerID", value, SetOwnerIDImpl)) SetOwnerIDImpl(value);
			}
		}
		
		private System.Guid GetOwnerIDImpl() {
			return ((System.Guid)(this.GetColumnValue(this.OwnerIDColumn, typeof(System.Guid), false)));
		}
		
		private void SetOwnerIDImpl(System.Guid value) {
			this.SetColumnValue(this.OwnerIDColumn, value);
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'WarehouseAuthorisationID' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn WarehouseAuthorisationIDColumn {
			get { return this.TypedTable.WarehouseAuthorisationIDColumn; }
		}
		
		 
		/// <summary>
		///
		/// This dataclass property maps to the 'WarehouseAuthorisationID' Column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid WarehouseAuthorisationID { 
			get {
				System.Guid ix;
      if (GetInterceptor<System.Guid>("WarehouseAuthorisationID", GetWarehouseAuthorisationIDImpl, out ix)) { return ix; }
		  return GetWarehouseAuthorisationIDImpl();
		  }
			
			set {
				if (!SetInterceptor<System.Guid>("WarehouseAuthorisationID", value, SetWarehouseAuthorisationIDImpl)) SetWarehouseAuthorisationIDImpl(value);
			}
		}
		
		private System.Guid GetWarehouseAuthorisationIDImpl() {
			return ((System.Guid)(this.GetColumnValue(this.WarehouseAuthorisationIDColumn, typeof(System.Guid), false)));
		}
		
		private void SetWarehouseAuthorisationIDImpl(System.Guid value) {
			this.SetColumnValue(this.WarehouseAuthorisationIDColumn, value);
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'WarehouseSiteID' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn WarehouseSiteIDColumn {
			get { return this.TypedTable.WarehouseSiteIDColumn; }
		}
		
		 
		/// <summary>
		///
		/// This dataclass property maps to the 'WarehouseSiteID' Column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid WarehouseSiteID { 
			get {
				System.Guid ix;
      if (GetInterceptor<System.Guid>("WarehouseSiteID", GetWarehouseSiteIDImpl, out ix)) { return ix; }
		  return GetWarehouseSiteIDImpl();
		  }
			
			set {
				if (!SetInterceptor<System.Guid>("WarehouseSiteID", value, SetWarehouseSiteIDImpl)) SetWarehouseSiteIDImpl(value);
			}
		}
		
		private System.Guid GetWarehouseSiteIDImpl() {
			return ((System.Guid)(this.GetColumnValue(this.WarehouseSiteIDColumn, typeof(System.Guid), false)));
		}
		
		private void SetWarehouseSiteIDImpl(System.Guid value) {
			this.SetColumnValue(this.WarehouseSiteIDColumn, value);
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'IntoWarehouseDateTime' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IntoWarehouseDateTimeColumn {
			get { return this.TypedTable.IntoWarehouseDateTimeColumn; }
		}
		
		 
		/// <summary>
		///
		/// This dataclass property maps to the 'IntoWarehouseDateTime' Column.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.DateTime IntoWarehouseDateTime { 
			get {
				System.DateTime ix;
      if (GetInterceptor<System.DateTime>("IntoWarehouseDateTime", GetIntoWarehouseDateTimeImpl, out ix)) { return ix; }
		  return GetIntoWarehouseDateTimeImpl();
		  }
			
			set {
				if (!SetInterceptor<System.DateTime>("IntoWarehouseDateTime", value, SetIntoWarehouseDateTimeImpl)) SetIntoWarehouseDateTimeImpl(value);
			}
		}
		
		private System.DateTime GetIntoWarehouseDateTimeImpl() {
			return ((System.DateTime)(this.GetColumnValue(this.IntoWarehouseDateTimeColumn, typeof(System.DateTime), false)));
		}
		
		private void SetIntoWarehouseDateTimeImpl(System.DateTime value) {
			this.SetColumnValue(this.IntoWarehouseDateTimeColumn, value);
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'StockNumber' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn StockNumberColumn {
			get { return this.TypedTable.StockNumberColumn; }
		}
		
		 
		/// <summary>
		///
		/// This dataclass property maps to the 'StockNumber' Column.
		/// </summary>
		[MaxTextLength(9),DBDataType(typeof(string))]
		public virtual string StockNumber { 
			get {
				string ix;
      if (GetInterceptor<string>("StockNumber", GetStockNumberImpl, out ix)) { return ix; }
		  return GetStockNumberImpl();
		  }
			
			set {
				if (!SetInterceptor<string>("StockNumber", value, SetStockNumberImpl)) SetStockNumberImpl(value);
			}
		}
		
		private string GetStockNumberImpl() {
			return ((string)(this.GetColumnValue(this.StockNumberColumn, typeof(string), false)));
		}
		
		private void SetStockNumberImpl(string value) {
			this.SetColumnValue(this.StockNumberColumn, value);
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'DutyPaid' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn DutyPaidColumn {
			get { return this.TypedTable.DutyPaidColumn; }
		}
		
		 
		/// <summary>
		///
		/// This dataclass property maps to the 'DutyPaid' Column.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool DutyPaid { 
			get {
				bool ix;
      if (GetInterceptor<bool>("DutyPaid", GetDutyPaidImpl, out ix)) { return ix; }
		  return GetDutyPaidImpl();
		  }
			
			set {
				if (!SetInterceptor<bool>("DutyPaid", value, SetDutyPaidImpl)) SetDutyPaidImpl(value);
			}
		}
		
		private bool GetDutyPaidImpl() {
			return ((bool)(this.GetColumnValue(this.DutyPaidColumn, typeof(bool), false)));
		}
		
		private void SetDutyPaidImpl(bool value) {
			this.SetColumnValue(this.DutyPaidColumn, value);
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'PurchaseOrder' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn PurchaseOrderColumn {
			get { return this.TypedTable.PurchaseOrderColumn; }
		}
		
		 
		/// <summary>
		///
		/// This dataclass property maps to the 'PurchaseOrder' Column.
		/// </summary>
		[MaxTextLength(20),DBDataType(typeof(string))]
		public virtual string PurchaseOrder { 
			get {
				string ix;
      if (GetInterceptor<string>("PurchaseOrder", GetPurchaseOrderImpl, out ix)) { return ix; }
		  return GetPurchaseOrderImpl();
		  }
			
			set {
				if (!SetInterceptor<string>("PurchaseOrder", value, SetPurchaseOrderImpl)) SetPurchaseOrderImpl(value);
			}
		}
		
		private string GetPurchaseOrderImpl() {
			return ((string)(this.GetColumnValue(this.PurchaseOrderColumn, typeof(string), true)));
		}
		
		private void SetPurchaseOrderImpl(string value) {
			this.SetColumnValue(this.PurchaseOrderColumn, value);
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'InvoiceNumber' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn InvoiceNumberColumn {
			get { return this.TypedTable.InvoiceNumberColumn; }
		}
		
		 
		/// <summary>
		///
		/// This dataclass property maps to the 'InvoiceNumber' Column.
		/// </summary>
		[MaxTextLength(20),DBDataType(typeof(string))]
		public virtual string InvoiceNumber { 
			get {
				string ix;
      if (GetInterceptor<string>("InvoiceNumber", GetInvoiceNumberImpl, out ix)) { return ix; }
		  return GetInvoiceNumberImpl();
		  }
			
			set {
				if (!SetInterceptor<string>("InvoiceNumber", value, SetInvoiceNumberImpl)) SetInvoiceNumberImpl(value);
			}
		}
		
		private string GetInvoiceNumberImpl() {
			return ((string)(this.GetColumnValue(this.InvoiceNumberColumn, typeof(string), true)));
		}
		
		private void SetInvoiceNumberImpl(string value) {
			this.SetColumnValue(this.InvoiceNumberColumn, value);
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'CustomerReference' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CustomerReferenceColumn {
			get { return this.TypedTable.CustomerReferenceColumn; }
		}
		
		 
		/// <summary>
		///
		/// This dataclass property maps to the 'CustomerReference' Column.
		/// </summary>
		[MaxTextLength(50),DBDataType(typeof(string))]
		public virtual string CustomerReference { 
			get {
				string ix;
      if (GetInterceptor<string>("CustomerReference", GetCustomerReferenceImpl, out ix)) { return ix; }
		  return GetCustomerReferenceImpl();
		  }
			
			set {
				if (!SetInterceptor<string>("CustomerReference", value, SetCustomerReferenceImpl)) SetCustomerReferenceImpl(value);
			}
		}
		
		private string GetCustomerReferenceImpl() {
			return ((string)(this.GetColumnValue(this.CustomerReferenceColumn, typeof(string), true)));
		}
		
		private void SetCustomerReferenceImpl(string value) {
			this.SetColumnValue(this.CustomerReferenceColumn, value);
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'StockDetailsComplete' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn StockDetailsCompleteColumn {
			get { return this.TypedTable.StockDetailsCompleteColumn; }
		}
		
		 
		/// <summary>
		///
		/// This dataclass property maps to the 'StockDetailsComplete' Column.
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool StockDetailsComplete { 
			get {
				bool ix;
      if (GetInterceptor<bool>("StockDetailsComplete", GetStockDetailsCompleteImpl, out ix)) { return ix; }
		  return GetStockDetailsCompleteImpl();
		  }
			
			set {
				if (!SetInterceptor<bool>("StockDetailsComplete", value, SetStockDetailsCompleteImpl)) SetStockDetailsCompleteImpl(value);
			}
		}
		
		private bool GetStockDetailsCompleteImpl() {
			return ((bool)(this.GetColumnValue(this.StockDetailsCompleteColumn, typeof(bool), false)));
		}
		
		private void SetStockDetailsCompleteImpl(bool value) {
			this.SetColumnValue(this.StockDetailsCompleteColumn, value);
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'CreatedBy' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedByColumn {
			get { return this.TypedTable.CreatedByColumn; }
		}
		
		 
		/// <summary>
		///
		/// This dataclass property maps to the 'CreatedBy' Column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid CreatedBy { 
			get {
				System.Guid ix;
      if (GetInterceptor<System.Guid>("CreatedBy", GetCreatedByImpl, out ix)) { return ix; }
		  return GetCreatedByImpl();
		  }
			
			set {
				if (!SetInterceptor<System.Guid>("CreatedBy", value, SetCreatedByImpl)) SetCreatedByImpl(value);
			}
		}
		
		private System.Guid GetCreatedByImpl() {
			return ((System.Guid)(this.GetColumnValue(this.CreatedByColumn, typeof(System.Guid), false)));
		}
		
		private void SetCreatedByImpl(System.Guid value) {
			this.SetColumnValue(this.CreatedByColumn, value);
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'CreatedOn' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedOnColumn {
			get { return this.TypedTable.CreatedOnColumn; }
		}
		
		 
		/// <summary>
		///
		/// This dataclass property maps to the 'CreatedOn' Column.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.DateTime CreatedOn { 
			get {
				System.DateTime ix;
      if (GetInterceptor<System.DateTime>("CreatedOn", GetCreatedOnImpl, out ix)) { return ix; }
		  return GetCreatedOnImpl();
		  }
			
			set {
				if (!SetInterceptor<System.DateTime>("CreatedOn", value, SetCreatedOnImpl)) SetCreatedOnImpl(value);
			}
		}
		
		private System.DateTime GetCreatedOnImpl() {
			return ((System.DateTime)(this.GetColumnValue(this.CreatedOnColumn, typeof(System.DateTime), false)));
		}
		
		private void SetCreatedOnImpl(System.DateTime value) {
			this.SetColumnValue(this.CreatedOnColumn, value);
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'ModifiedBy' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedByColumn {
			get { return this.TypedTable.ModifiedByColumn; }
		}
		
		 
		/// <summary>
		///
		/// This dataclass property maps to the 'ModifiedBy' Column.
		/// </summary>
		[DBDataType(typeof(System.Guid))]
		public virtual System.Guid? ModifiedBy { 
			get {
				System.Guid? ix;
      if (GetInterceptor<System.Guid?>("ModifiedBy", GetModifiedByImpl, out ix)) { return ix; }
		  return GetModifiedByImpl();
		  }
			
			set {
				if (!SetInterceptor<System.Guid?>("ModifiedBy", value, SetModifiedByImpl)) SetModifiedByImpl(value);
			}
		}
		
		private System.Guid? GetModifiedByImpl() {
			return ((System.Guid?)(this.GetColumnValue(this.ModifiedByColumn, typeof(System.Guid), true)));
		}
		
		private void SetModifiedByImpl(System.Guid? value) {
			this.SetColumnValue(this.ModifiedByColumn, value);
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'ModifiedOn' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedOnColumn {
			get { return this.TypedTable.ModifiedOnColumn; }
		}
		
		 
		/// <summary>
		///
		/// This dataclass property maps to the 'ModifiedOn' Column.
		/// </summary>
		[DBDataType(typeof(System.DateTime))]
		public virtual System.DateTime? ModifiedOn { 
			get {
				System.DateTime? ix;
      if (GetInterceptor<System.DateTime?>("ModifiedOn", GetModifiedOnImpl, out ix)) { return ix; }
		  return GetModifiedOnImpl();
		  }
			
			set {
				if (!SetInterceptor<System.DateTime?>("ModifiedOn", value, SetModifiedOnImpl)) SetModifiedOnImpl(value);
			}
		}
		
		private System.DateTime? GetModifiedOnImpl() {
			return ((System.DateTime?)(this.GetColumnValue(this.ModifiedOnColumn, typeof(System.DateTime), true)));
		}
		
		private void SetModifiedOnImpl(System.DateTime? value) {
			this.SetColumnValue(this.ModifiedOnColumn, value);
		}
		
		 /// <summary>
		/// This dataclass property maps to the 'RowVersion' Column.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RowVersionColumn {
			get { return this.TypedTable.RowVersionColumn; }
		}
		
		 
		/// <summary>
		///
		/// This dataclass property maps to the 'RowVersion' Column.
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual int RowVersion { 
			get {
				int ix;
      if (GetInterceptor<int>("RowVersion", GetRowVersionImpl, out ix)) { return ix; }
		  return GetRowVersionImpl();
		  }
			
			set {
				if (!SetInterceptor<int>("RowVersion", value, SetRowVersionImpl)) SetRowVersionImpl(value);
			}
		}
		
		private int GetRowVersionImpl() {
			return ((int)(this.GetColumnValue(this.RowVersionColumn, typeof(int), false)));
		}
		
		private void SetRowVersionImpl(int value) {
			this.SetColumnValue(this.RowVersionColumn, value);
		}
		
		public static readonly EntityColumn StockHeaderIDEntityColumn = new EntityColumn(typeof(StockHeader), "StockHeaderID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DepositorIDEntityColumn = new EntityColumn(typeof(StockHeader), "DepositorID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn OwnerIDEntityColumn = new EntityColumn(typeof(StockHeader), "OwnerID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn WarehouseAuthorisationIDEntityColumn = new EntityColumn(typeof(StockHeader), "WarehouseAuthorisationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn WarehouseSiteIDEntityColumn = new EntityColumn(typeof(StockHeader), "WarehouseSiteID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn IntoWarehouseDateTimeEntityColumn = new EntityColumn(typeof(StockHeader), "IntoWarehouseDateTime", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn StockNumberEntityColumn = new EntityColumn(typeof(StockHeader), "StockNumber", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn DutyPaidEntityColumn = new EntityColumn(typeof(StockHeader), "DutyPaid", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn PurchaseOrderEntityColumn = new EntityColumn(typeof(StockHeader), "PurchaseOrder", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn InvoiceNumberEntityColumn = new EntityColumn(typeof(StockHeader), "InvoiceNumber", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CustomerReferenceEntityColumn = new EntityColumn(typeof(StockHeader), "CustomerReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn StockDetailsCompleteEntityColumn = new EntityColumn(typeof(StockHeader), "StockDetailsComplete", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(StockHeader), "CreatedBy", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(StockHeader), "CreatedOn", typeof(System.DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(StockHeader), "ModifiedBy", typeof(System.Guid), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(StockHeader), "ModifiedOn", typeof(System.DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn RowVersionEntityColumn = new EntityColumn(typeof(StockHeader), "RowVersion", typeof(int), false, false, false, DataSourceAccessType.ReadWrite);
	}
}
#pragma warning restore 1591
