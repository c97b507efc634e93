namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using System.ComponentModel;
	using System.Data;
	using System.Data.SqlTypes;
	using FensaFen.Util;
	using FensaFen.Persistence;
	using FensaFen.Persistence.Rdb;
	
	/// <summary>
	/// Base class for <see cref="ErtsGoodsOnHand"/> that represents a strongly typed <c>DataRow</c>.
	/// </summary>
	/// <remarks>
	/// You should never need to use this type directly. 
	/// It is public to enable <see cref="ErtsGoodsOnHand"/> to derive from it. 
	/// </remarks>
	[Serializable]
	public abstract class ErtsGoodsOnHandDataRow : CYRETIXBusinessObject, IRdbEntity {
        
		/// <summary>
		/// Initializes a new instance of the <see cref="ErtsGoodsOnHandDataRow"/> class.
		/// </summary>
		protected ErtsGoodsOnHandDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {}
	
		/// <summary>
		/// Gets the typed table to which this row belongs.
		/// </summary>
		/// <value>An instance of <see cref="ErtsGoodsOnHandDataTable"/>.</value>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public new ErtsGoodsOnHandDataTable TypedTable {
			get { return (ErtsGoodsOnHandDataTable)this.Table; }
		}
		
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new Type GetTableType() {
			return typeof(ErtsGoodsOnHandDataTable);
		}
		
		/// <summary>
		/// Derived classes must return an additional <c>Where</c> clause that uniquely associates a row with entity.
		/// </summary>
		/// <remarks>
		/// Only necessary when the derived class serves as the base class for single-table inheritance. 
		/// </remarks>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause {
			get { return ""; }
		}
		
		/// <summary>
		/// True if the SQL query built from this query specified or default to a 
		/// <c>Select Distinct</c> statement
		/// </summary>
		/// <remarks>
		/// Only necessary when the derived class serves as the base class for single-table inheritance.
		/// </remarks>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct {
			get { return false; }
		}
		
		#region Relation Properties
		
		[RelationProperty("ErtsGoodsOnHand_ErtsInventory", QueryDirection.ParentQuery)]
		public virtual ErtsInventory ErtsInventory {
			get {
				ErtsInventory value;
				if (this.GetInterceptor("ErtsInventory", () => GetErtsInventoryImpl(), out value)) 
					return value; 
				
				return GetErtsInventoryImpl();
			}
			set {
				if (!this.SetInterceptor("ErtsInventory", value, x => SetErtsInventoryImpl(x))) 
					SetErtsInventoryImpl(value); 
			}
		}

		private ErtsInventory GetErtsInventoryImpl() {
            return GetChild<ErtsInventory>(EntityRelations.ErtsGoodsOnHand_ErtsInventory, PersistenceManager.DefaultQueryStrategy);
        }
		
		private void SetErtsInventoryImpl(ErtsInventory value) {
			if (value == null) {
				SetNull(ErtsInventoryIDColumn);
			} else {
				SetColumnValue(ErtsInventoryIDColumn, value, value.ErtsInventoryIDColumn); 
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ErtsInventory"));
		}
		
		[RelationProperty("ErtsGoodsOnHand_ErtsWarehouseLocation", QueryDirection.ParentQuery)]
		public virtual ErtsWarehouseLocation ErtsWarehouseLocation {
			get {
				ErtsWarehouseLocation value;
				if (this.GetInterceptor("ErtsWarehouseLocation", () => GetErtsWarehouseLocationImpl(), out value)) 
					return value; 
				
				return GetErtsWarehouseLocationImpl();
			}
			set {
				if (!this.SetInterceptor("ErtsWarehouseLocation", value, x => SetErtsWarehouseLocationImpl(x))) 
					SetErtsWarehouseLocationImpl(value); 
			}
		}

		private ErtsWarehouseLocation GetErtsWarehouseLocationImpl() {
            return GetChild<ErtsWarehouseLocation>(EntityRelations.ErtsGoodsOnHand_ErtsWarehouseLocation, PersistenceManager.DefaultQueryStrategy);
        }
		
		private void SetErtsWarehouseLocationImpl(ErtsWarehouseLocation value) {
			if (value == null) {
				SetNull(ErtsWarehouseLocationIDColumn);
			} else {
				SetColumnValue(ErtsWarehouseLocationIDColumn, value, value.ErtsWarehouseLocationIDColumn); 
			}
			OnPropertyChanged(new PropertyChangedEventArgs("ErtsWarehouseLocation"));
		}

		#endregion
		
		#region ErtsInventoryReceiptID
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="ErtsInventoryReceiptID"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ErtsInventoryReceiptIDColumn {
			get { return TypedTable.ErtsInventoryReceiptIDColumn; }
		}
		
			
		/// <summary>
		/// Gets the value of the underlying <see cref="ErtsInventoryReceiptIDColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid ErtsInventoryReceiptID {
			get {
				Guid value;
				if (this.GetInterceptor("ErtsInventoryReceiptID", () => GetErtsInventoryReceiptIDImpl(), out value)) 
					return value; 
				
				return GetErtsInventoryReceiptIDImpl();
			}
			set {
				if (!this.SetInterceptor("ErtsInventoryReceiptID", value, x => SetErtsInventoryReceiptIDImpl(x))) 
					SetErtsInventoryReceiptIDImpl(value); 
			}
		}

		private Guid GetErtsInventoryReceiptIDImpl() {
            return (Guid)this.GetColumnValue(ErtsInventoryReceiptIDColumn, typeof(Guid), false);
        }
		
		private void SetErtsInventoryReceiptIDImpl(Guid value) {
			this.SetColumnValue(ErtsInventoryReceiptIDColumn, value); 
		}
		
		#endregion
		
		#region ErtsInventoryID
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="ErtsInventoryID"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ErtsInventoryIDColumn {
			get { return TypedTable.ErtsInventoryIDColumn; }
		}
		
			
		/// <summary>
		/// Gets the value of the underlying <see cref="ErtsInventoryIDColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid ErtsInventoryID {
			get {
				Guid value;
				if (this.GetInterceptor("ErtsInventoryID", () => GetErtsInventoryIDImpl(), out value)) 
					return value; 
				
				return GetErtsInventoryIDImpl();
			}
			set {
				if (!this.SetInterceptor("ErtsInventoryID", value, x => SetErtsInventoryIDImpl(x))) 
					SetErtsInventoryIDImpl(value); 
			}
		}

		private Guid GetErtsInventoryIDImpl() {
            return (Guid)this.GetColumnValue(ErtsInventoryIDColumn, typeof(Guid), false);
        }
		
		private void SetErtsInventoryIDImpl(Guid value) {
			this.SetColumnValue(ErtsInventoryIDColumn, value); 
		}
		
		#endregion
		
		#region BadgeID
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="BadgeID"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn BadgeIDColumn {
			get { return TypedTable.BadgeIDColumn; }
		}
		
			
		/// <summary>
		/// Gets or sets the value of the underlying <see cref="BadgeIDColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Nullable<Guid> BadgeID {
			get {
				Nullable<Guid> value;
				if (this.GetInterceptor("BadgeID", () => GetBadgeIDImpl(), out value)) 
					return value; 
				
				return GetBadgeIDImpl();
			}
			set {
				if (!this.SetInterceptor("BadgeID", value, x => SetBadgeIDImpl(x))) 
					SetBadgeIDImpl(value); 
			}
		}

		private Nullable<Guid> GetBadgeIDImpl() {
            return (Nullable<Guid>)this.GetColumnValue(BadgeIDColumn, typeof(Guid), true);
        }
		
		private void SetBadgeIDImpl(Nullable<Guid> value) {
			this.SetColumnValue(BadgeIDColumn, value); 
		}
		
		#endregion
		
		#region ErtsWarehouseLocationID
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="ErtsWarehouseLocationID"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ErtsWarehouseLocationIDColumn {
			get { return TypedTable.ErtsWarehouseLocationIDColumn; }
		}
		
			
		/// <summary>
		/// Gets the value of the underlying <see cref="ErtsWarehouseLocationIDColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual Guid ErtsWarehouseLocationID {
			get {
				Guid value;
				if (this.GetInterceptor("ErtsWarehouseLocationID", () => GetErtsWarehouseLocationIDImpl(), out value)) 
					return value; 
				
				return GetErtsWarehouseLocationIDImpl();
			}
			set {
				if (!this.SetInterceptor("ErtsWarehouseLocationID", value, x => SetErtsWarehouseLocationIDImpl(x))) 
					SetErtsWarehouseLocationIDImpl(value); 
			}
		}

		private Guid GetErtsWarehouseLocationIDImpl() {
            return (Guid)this.GetColumnValue(ErtsWarehouseLocationIDColumn, typeof(Guid), false);
        }
		
		private void SetErtsWarehouseLocationIDImpl(Guid value) {
			this.SetColumnValue(ErtsWarehouseLocationIDColumn, value); 
		}
		
		#endregion
		
		#region Location
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="Location"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn LocationColumn {
			get { return TypedTable.LocationColumn; }
		}
		
			
		/// <summary>
		/// Gets or sets the value of the underlying <see cref="LocationColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(15)]
		public virtual string Location {
			get {
				string value;
				if (this.GetInterceptor("Location", () => GetLocationImpl(), out value)) 
					return value; 
				
				return GetLocationImpl();
			}
			set {
				if (!this.SetInterceptor("Location", value, x => SetLocationImpl(x))) 
					SetLocationImpl(value); 
			}
		}

		private string GetLocationImpl() {
            return (string)this.GetColumnValue(LocationColumn, typeof(string), false);
        }
		
		private void SetLocationImpl(string value) {
			this.SetColumnValue(LocationColumn, value); 
		}
		
		#endregion
		
		#region Available
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="Available"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AvailableColumn {
			get { return TypedTable.AvailableColumn; }
		}
		
			
		/// <summary>
		/// Gets or sets the value of the underlying <see cref="AvailableColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(int))]
		public virtual Nullable<int> Available {
			get {
				Nullable<int> value;
				if (this.GetInterceptor("Available", () => GetAvailableImpl(), out value)) 
					return value; 
				
				return GetAvailableImpl();
			}
			set {
				if (!this.SetInterceptor("Available", value, x => SetAvailableImpl(x))) 
					SetAvailableImpl(value); 
			}
		}

		private Nullable<int> GetAvailableImpl() {
            return (Nullable<int>)this.GetColumnValue(AvailableColumn, typeof(int), true);
        }
		
		private void SetAvailableImpl(Nullable<int> value) {
			this.SetColumnValue(AvailableColumn, value); 
		}
		
		#endregion
		
		#region IsRecordDeleted
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="IsRecordDeleted"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsRecordDeletedColumn {
			get { return TypedTable.IsRecordDeletedColumn; }
		}
		
			
		/// <summary>
		/// Gets the value of the underlying <see cref="IsRecordDeletedColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool IsRecordDeleted {
			get {
				bool value;
				if (this.GetInterceptor("IsRecordDeleted", () => GetIsRecordDeletedImpl(), out value)) 
					return value; 
				
				return GetIsRecordDeletedImpl();
			}
			set {
				if (!this.SetInterceptor("IsRecordDeleted", value, x => SetIsRecordDeletedImpl(x))) 
					SetIsRecordDeletedImpl(value); 
			}
		}

		private bool GetIsRecordDeletedImpl() {
            return (bool)this.GetColumnValue(IsRecordDeletedColumn, typeof(bool), false);
        }
		
		private void SetIsRecordDeletedImpl(bool value) {
			this.SetColumnValue(IsRecordDeletedColumn, value); 
		}
		
		#endregion
		
		#region IsDeleted
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="IsDeleted"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IsDeletedColumn {
			get { return TypedTable.IsDeletedColumn; }
		}
		
			
		/// <summary>
		/// Gets the value of the underlying <see cref="IsDeletedColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(bool))]
		public virtual bool IsDeleted {
			get {
				bool value;
				if (this.GetInterceptor("IsDeleted", () => GetIsDeletedImpl(), out value)) 
					return value; 
				
				return GetIsDeletedImpl();
			}
			set {
				if (!this.SetInterceptor("IsDeleted", value, x => SetIsDeletedImpl(x))) 
					SetIsDeletedImpl(value); 
			}
		}

		private bool GetIsDeletedImpl() {
            return (bool)this.GetColumnValue(IsDeletedColumn, typeof(bool), false);
        }
		
		private void SetIsDeletedImpl(bool value) {
			this.SetColumnValue(IsDeletedColumn, value); 
		}
		
		#endregion
		
		#region AirWaybillPrefix
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="AirWaybillPrefix"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AirWaybillPrefixColumn {
			get { return TypedTable.AirWaybillPrefixColumn; }
		}
		
			
		/// <summary>
		/// Gets or sets the value of the underlying <see cref="AirWaybillPrefixColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(3)]
		public virtual string AirWaybillPrefix {
			get {
				string value;
				if (this.GetInterceptor("AirWaybillPrefix", () => GetAirWaybillPrefixImpl(), out value)) 
					return value; 
				
				return GetAirWaybillPrefixImpl();
			}
			set {
				if (!this.SetInterceptor("AirWaybillPrefix", value, x => SetAirWaybillPrefixImpl(x))) 
					SetAirWaybillPrefixImpl(value); 
			}
		}

		private string GetAirWaybillPrefixImpl() {
            return (string)this.GetColumnValue(AirWaybillPrefixColumn, typeof(string), false);
        }
		
		private void SetAirWaybillPrefixImpl(string value) {
			this.SetColumnValue(AirWaybillPrefixColumn, value); 
		}
		
		#endregion
		
		#region AirWaybillMaster
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="AirWaybillMaster"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AirWaybillMasterColumn {
			get { return TypedTable.AirWaybillMasterColumn; }
		}
		
			
		/// <summary>
		/// Gets or sets the value of the underlying <see cref="AirWaybillMasterColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(8)]
		public virtual string AirWaybillMaster {
			get {
				string value;
				if (this.GetInterceptor("AirWaybillMaster", () => GetAirWaybillMasterImpl(), out value)) 
					return value; 
				
				return GetAirWaybillMasterImpl();
			}
			set {
				if (!this.SetInterceptor("AirWaybillMaster", value, x => SetAirWaybillMasterImpl(x))) 
					SetAirWaybillMasterImpl(value); 
			}
		}

		private string GetAirWaybillMasterImpl() {
            return (string)this.GetColumnValue(AirWaybillMasterColumn, typeof(string), false);
        }
		
		private void SetAirWaybillMasterImpl(string value) {
			this.SetColumnValue(AirWaybillMasterColumn, value); 
		}
		
		#endregion
		
		#region AirWayBillHouse
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="AirWayBillHouse"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AirWayBillHouseColumn {
			get { return TypedTable.AirWayBillHouseColumn; }
		}
		
			
		/// <summary>
		/// Gets or sets the value of the underlying <see cref="AirWayBillHouseColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(8)]
		public virtual string AirWayBillHouse {
			get {
				string value;
				if (this.GetInterceptor("AirWayBillHouse", () => GetAirWayBillHouseImpl(), out value)) 
					return value; 
				
				return GetAirWayBillHouseImpl();
			}
			set {
				if (!this.SetInterceptor("AirWayBillHouse", value, x => SetAirWayBillHouseImpl(x))) 
					SetAirWayBillHouseImpl(value); 
			}
		}

		private string GetAirWayBillHouseImpl() {
            return (string)this.GetColumnValue(AirWayBillHouseColumn, typeof(string), true);
        }
		
		private void SetAirWayBillHouseImpl(string value) {
			this.SetColumnValue(AirWayBillHouseColumn, value); 
		}
		
		#endregion
		
		#region AirWaybillSplitReference
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="AirWaybillSplitReference"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn AirWaybillSplitReferenceColumn {
			get { return TypedTable.AirWaybillSplitReferenceColumn; }
		}
		
			
		/// <summary>
		/// Gets or sets the value of the underlying <see cref="AirWaybillSplitReferenceColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(2)]
		public virtual string AirWaybillSplitReference {
			get {
				string value;
				if (this.GetInterceptor("AirWaybillSplitReference", () => GetAirWaybillSplitReferenceImpl(), out value)) 
					return value; 
				
				return GetAirWaybillSplitReferenceImpl();
			}
			set {
				if (!this.SetInterceptor("AirWaybillSplitReference", value, x => SetAirWaybillSplitReferenceImpl(x))) 
					SetAirWaybillSplitReferenceImpl(value); 
			}
		}

		private string GetAirWaybillSplitReferenceImpl() {
            return (string)this.GetColumnValue(AirWaybillSplitReferenceColumn, typeof(string), true);
        }
		
		private void SetAirWaybillSplitReferenceImpl(string value) {
			this.SetColumnValue(AirWaybillSplitReferenceColumn, value); 
		}
		
		#endregion
		
		#region GoodsDescription
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="GoodsDescription"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn GoodsDescriptionColumn {
			get { return TypedTable.GoodsDescriptionColumn; }
		}
		
			
		/// <summary>
		/// Gets or sets the value of the underlying <see cref="GoodsDescriptionColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(15)]
		public virtual string GoodsDescription {
			get {
				string value;
				if (this.GetInterceptor("GoodsDescription", () => GetGoodsDescriptionImpl(), out value)) 
					return value; 
				
				return GetGoodsDescriptionImpl();
			}
			set {
				if (!this.SetInterceptor("GoodsDescription", value, x => SetGoodsDescriptionImpl(x))) 
					SetGoodsDescriptionImpl(value); 
			}
		}

		private string GetGoodsDescriptionImpl() {
            return (string)this.GetColumnValue(GoodsDescriptionColumn, typeof(string), true);
        }
		
		private void SetGoodsDescriptionImpl(string value) {
			this.SetColumnValue(GoodsDescriptionColumn, value); 
		}
		
		#endregion
		
		#region Status1Set
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="Status1Set"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn Status1SetColumn {
			get { return TypedTable.Status1SetColumn; }
		}
		
			
		/// <summary>
		/// Gets or sets the value of the underlying <see cref="Status1SetColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? Status1Set {
			get {
				DateTime? value;
				if (this.GetInterceptor("Status1Set", () => GetStatus1SetImpl(), out value)) 
					return value; 
				
				return GetStatus1SetImpl();
			}
			set {
				if (!this.SetInterceptor("Status1Set", value, x => SetStatus1SetImpl(x))) 
					SetStatus1SetImpl(value); 
			}
		}

		private DateTime? GetStatus1SetImpl() {
            return (DateTime?)this.GetColumnValue(Status1SetColumn, typeof(DateTime), true);
        }
		
		private void SetStatus1SetImpl(DateTime? value) {
			this.SetColumnValue(Status1SetColumn, value); 
		}
		
		#endregion
		
		#region Role
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="Role"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn RoleColumn {
			get { return TypedTable.RoleColumn; }
		}
		
			
		/// <summary>
		/// Gets or sets the value of the underlying <see cref="RoleColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(3)]
		public virtual string Role {
			get {
				string value;
				if (this.GetInterceptor("Role", () => GetRoleImpl(), out value)) 
					return value; 
				
				return GetRoleImpl();
			}
			set {
				if (!this.SetInterceptor("Role", value, x => SetRoleImpl(x))) 
					SetRoleImpl(value); 
			}
		}

		private string GetRoleImpl() {
            return (string)this.GetColumnValue(RoleColumn, typeof(string), true);
        }
		
		private void SetRoleImpl(string value) {
			this.SetColumnValue(RoleColumn, value); 
		}
		
		#endregion
		
		#region IataPortCode
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="IataPortCode"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn IataPortCodeColumn {
			get { return TypedTable.IataPortCodeColumn; }
		}
		
			
		/// <summary>
		/// Gets or sets the value of the underlying <see cref="IataPortCodeColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(3)]
		public virtual string IataPortCode {
			get {
				string value;
				if (this.GetInterceptor("IataPortCode", () => GetIataPortCodeImpl(), out value)) 
					return value; 
				
				return GetIataPortCodeImpl();
			}
			set {
				if (!this.SetInterceptor("IataPortCode", value, x => SetIataPortCodeImpl(x))) 
					SetIataPortCodeImpl(value); 
			}
		}

		private string GetIataPortCodeImpl() {
            return (string)this.GetColumnValue(IataPortCodeColumn, typeof(string), true);
        }
		
		private void SetIataPortCodeImpl(string value) {
			this.SetColumnValue(IataPortCodeColumn, value); 
		}
		
		#endregion
		
		#region CreatedBy
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="CreatedBy"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedByColumn {
			get { return TypedTable.CreatedByColumn; }
		}
		
			
		/// <summary>
		/// Gets or sets the value of the underlying <see cref="CreatedByColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(50)]
		public virtual string CreatedBy {
			get {
				string value;
				if (this.GetInterceptor("CreatedBy", () => GetCreatedByImpl(), out value)) 
					return value; 
				
				return GetCreatedByImpl();
			}
			set {
				if (!this.SetInterceptor("CreatedBy", value, x => SetCreatedByImpl(x))) 
					SetCreatedByImpl(value); 
			}
		}

		private string GetCreatedByImpl() {
            return (string)this.GetColumnValue(CreatedByColumn, typeof(string), true);
        }
		
		private void SetCreatedByImpl(string value) {
			this.SetColumnValue(CreatedByColumn, value); 
		}
		
		#endregion
		
		#region CreatedOn
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="CreatedOn"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn CreatedOnColumn {
			get { return TypedTable.CreatedOnColumn; }
		}
		
			
		/// <summary>
		/// Gets the value of the underlying <see cref="CreatedOnColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime CreatedOn {
			get {
				DateTime value;
				if (this.GetInterceptor("CreatedOn", () => GetCreatedOnImpl(), out value)) 
					return value; 
				
				return GetCreatedOnImpl();
			}
			set {
				if (!this.SetInterceptor("CreatedOn", value, x => SetCreatedOnImpl(x))) 
					SetCreatedOnImpl(value); 
			}
		}

		private DateTime GetCreatedOnImpl() {
            return (DateTime)this.GetColumnValue(CreatedOnColumn, typeof(DateTime), false);
        }
		
		private void SetCreatedOnImpl(DateTime value) {
			this.SetColumnValue(CreatedOnColumn, value); 
		}
		
		#endregion
		
		#region ModifiedBy
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="ModifiedBy"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedByColumn {
			get { return TypedTable.ModifiedByColumn; }
		}
		
			
		/// <summary>
		/// Gets or sets the value of the underlying <see cref="ModifiedByColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(string))]
		[MaxTextLength(50)]
		public virtual string ModifiedBy {
			get {
				string value;
				if (this.GetInterceptor("ModifiedBy", () => GetModifiedByImpl(), out value)) 
					return value; 
				
				return GetModifiedByImpl();
			}
			set {
				if (!this.SetInterceptor("ModifiedBy", value, x => SetModifiedByImpl(x))) 
					SetModifiedByImpl(value); 
			}
		}

		private string GetModifiedByImpl() {
            return (string)this.GetColumnValue(ModifiedByColumn, typeof(string), true);
        }
		
		private void SetModifiedByImpl(string value) {
			this.SetColumnValue(ModifiedByColumn, value); 
		}
		
		#endregion
		
		#region ModifiedOn
		
		/// <summary>
		/// The <see cref="DataColumn"/> for <see cref="ModifiedOn"/>.
		/// </summary>
		[BindingBrowsable(false)]
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual DataColumn ModifiedOnColumn {
			get { return TypedTable.ModifiedOnColumn; }
		}
		
			
		/// <summary>
		/// Gets or sets the value of the underlying <see cref="ModifiedOnColumn"/> column. 
		/// </summary>
		[DBDataType(typeof(DateTime))]
		public virtual DateTime? ModifiedOn {
			get {
				DateTime? value;
				if (this.GetInterceptor("ModifiedOn", () => GetModifiedOnImpl(), out value)) 
					return value; 
				
				return GetModifiedOnImpl();
			}
			set {
				if (!this.SetInterceptor("ModifiedOn", value, x => SetModifiedOnImpl(x))) 
					SetModifiedOnImpl(value); 
			}
		}

		private DateTime? GetModifiedOnImpl() {
            return (DateTime?)this.GetColumnValue(ModifiedOnColumn, typeof(DateTime), true);
        }
		
		private void SetModifiedOnImpl(DateTime? value) {
			this.SetColumnValue(ModifiedOnColumn, value); 
		}
		
		#endregion
		
        #region Entity Column
         /// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to ErtsInventoryReceiptID.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn ErtsInventoryReceiptIDEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "ErtsInventoryReceiptID", typeof(Guid), false, true, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to ErtsInventoryID.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn ErtsInventoryIDEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "ErtsInventoryID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to BadgeID.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn BadgeIDEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "BadgeID", typeof(Guid), true, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to ErtsWarehouseLocationID.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn ErtsWarehouseLocationIDEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "ErtsWarehouseLocationID", typeof(Guid), false, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to Location.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn LocationEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "Location", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to Available.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn AvailableEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "Available", typeof(int), true, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to IsRecordDeleted.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn IsRecordDeletedEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "IsRecordDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to IsDeleted.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn IsDeletedEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "IsDeleted", typeof(bool), false, false, false, DataSourceAccessType.ReadOnly);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to AirWaybillPrefix.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn AirWaybillPrefixEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "AirWaybillPrefix", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to AirWaybillMaster.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn AirWaybillMasterEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "AirWaybillMaster", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to AirWayBillHouse.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn AirWayBillHouseEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "AirWayBillHouse", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to AirWaybillSplitReference.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn AirWaybillSplitReferenceEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "AirWaybillSplitReference", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to GoodsDescription.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn GoodsDescriptionEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "GoodsDescription", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to Status1Set.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn Status1SetEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "Status1Set", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to Role.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn RoleEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "Role", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to IataPortCode.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn IataPortCodeEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "IataPortCode", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to CreatedBy.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn CreatedByEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "CreatedBy", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to CreatedOn.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn CreatedOnEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "CreatedOn", typeof(DateTime), false, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to ModifiedBy.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn ModifiedByEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "ModifiedBy", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
		
		/// <summary>
        /// Identifies the <see cref="EntityColumn" /> that corresponds to ModifiedOn.
        /// </summary>
        /// <value>
        /// A <see cref="EntityColumn" /> instance.
        /// </value>
		public static readonly EntityColumn ModifiedOnEntityColumn = new EntityColumn(typeof(ErtsGoodsOnHand), "ModifiedOn", typeof(DateTime), true, false, false, DataSourceAccessType.ReadWrite);
		#endregion

	}
}
