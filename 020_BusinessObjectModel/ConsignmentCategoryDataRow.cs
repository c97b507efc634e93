using System;
using System.Data;
using System.ComponentModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Typed DataRow for the ConsignmentCategory class.
	/// </summary>
	[Serializable]
	public abstract class ConsignmentCategoryDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
		/// <summary>
		/// CONSTRUCTOR: Creates a new instance of the ConsignmentCategory class using the
		/// specified FensaFen.Persistence.DataRowBuilder
		/// </summary>
		/// <param name="pRowBuilder">FensaFen.Persistence.DataRowBuilder used to construct the instance</param>
		protected ConsignmentCategoryDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
		}
		/// <summary>
		/// Gets the typed table for this entity.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		new public ConsignmentCategoryDataTable TypedTable {
			get { return (ConsignmentCategoryDataTable)Table; }
		}

		/// <summary>
		/// Gets the type of the class that represents a datatable for this entity.
		/// </summary>
		/// <returns>The <see cref='System.Type'/> of the datatable.</returns> 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(ConsignmentCategoryDataTable);
		}
		/// <summary>
		/// Optional SQL query method override. If set returns additional sql where clause to users 
		/// of this business object when fetching.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual string SqlWhereClause { get { return ""; } }
		/// <summary>
		/// Optional SQL query method override. If overridden and returns <c>true</c>
		/// then users of this business object will insert "SELECT DISTINCT"when fetching.
		/// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		public virtual bool ForceSqlDistinct { get { return false; } }

		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// default domain-layer PersistenceManager.
		/// </summary>
		public static ConsignmentCategory BasicConsignment() {
			return ConsignmentCategoryDataRow.BasicConsignment(PersistenceManager.DefaultManager);
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// passed FensaFen.Persistence.PersistenceManager.
		/// </summary>
		public static ConsignmentCategory BasicConsignment(PersistenceManager pManager) {	
			return (ConsignmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "4ef6bf7b-8246-4560-9f53-9b3800887cc8", true));
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// default domain-layer PersistenceManager.
		/// </summary>
		public static ConsignmentCategory FreightOnlyConsignment() {
			return ConsignmentCategoryDataRow.FreightOnlyConsignment(PersistenceManager.DefaultManager);
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// passed FensaFen.Persistence.PersistenceManager.
		/// </summary>
		public static ConsignmentCategory FreightOnlyConsignment(PersistenceManager pManager) {	
			return (ConsignmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "30eb2ace-cd0f-411e-859c-9dae00984886", true));
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// default domain-layer PersistenceManager.
		/// </summary>
		public static ConsignmentCategory HouseConsignment() {
			return ConsignmentCategoryDataRow.HouseConsignment(PersistenceManager.DefaultManager);
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// passed FensaFen.Persistence.PersistenceManager.
		/// </summary>
		public static ConsignmentCategory HouseConsignment(PersistenceManager pManager) {	
			return (ConsignmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "b2b32f6a-48ab-4462-8c15-9b380088bc2f", true));
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// default domain-layer PersistenceManager.
		/// </summary>
		public static ConsignmentCategory MasterConsignment() {
			return ConsignmentCategoryDataRow.MasterConsignment(PersistenceManager.DefaultManager);
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// passed FensaFen.Persistence.PersistenceManager.
		/// </summary>
		public static ConsignmentCategory MasterConsignment(PersistenceManager pManager) {	
			return (ConsignmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "d1ad223e-35a1-4776-9f3c-9b38008893fb", true));
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// default domain-layer PersistenceManager.
		/// </summary>
		public static ConsignmentCategory PreArrivalBasicConsignment() {
			return ConsignmentCategoryDataRow.PreArrivalBasicConsignment(PersistenceManager.DefaultManager);
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// passed FensaFen.Persistence.PersistenceManager.
		/// </summary>
		public static ConsignmentCategory PreArrivalBasicConsignment(PersistenceManager pManager) {	
			return (ConsignmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "3a01a94b-8de4-4a44-808f-9b53009003ad", true));
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// default domain-layer PersistenceManager.
		/// </summary>
		public static ConsignmentCategory PreArrivalHouseConsignment() {
			return ConsignmentCategoryDataRow.PreArrivalHouseConsignment(PersistenceManager.DefaultManager);
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// passed FensaFen.Persistence.PersistenceManager.
		/// </summary>
		public static ConsignmentCategory PreArrivalHouseConsignment(PersistenceManager pManager) {	
			return (ConsignmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "496f7763-9523-4ec0-b438-9b53009027ee", true));
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// default domain-layer PersistenceManager.
		/// </summary>
		public static ConsignmentCategory PreArrivalMasterConsignment() {
			return ConsignmentCategoryDataRow.PreArrivalMasterConsignment(PersistenceManager.DefaultManager);
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// passed FensaFen.Persistence.PersistenceManager.
		/// </summary>
		public static ConsignmentCategory PreArrivalMasterConsignment(PersistenceManager pManager) {	
			return (ConsignmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "c1f6e00c-a636-4315-b4d2-9b5300901742", true));
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// default domain-layer PersistenceManager.
		/// </summary>
		public static ConsignmentCategory SplitBasicConsignment() {
			return ConsignmentCategoryDataRow.SplitBasicConsignment(PersistenceManager.DefaultManager);
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// passed FensaFen.Persistence.PersistenceManager.
		/// </summary>
		public static ConsignmentCategory SplitBasicConsignment(PersistenceManager pManager) {	
			return (ConsignmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "662d209d-9dc6-4e05-8822-9b380088cc87", true));
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// default domain-layer PersistenceManager.
		/// </summary>
		public static ConsignmentCategory SplitHouseConsignment() {
			return ConsignmentCategoryDataRow.SplitHouseConsignment(PersistenceManager.DefaultManager);
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// passed FensaFen.Persistence.PersistenceManager.
		/// </summary>
		public static ConsignmentCategory SplitHouseConsignment(PersistenceManager pManager) {	
			return (ConsignmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "961ba509-d2ad-4bc5-9c62-9b380088d763", true));
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// default domain-layer PersistenceManager.
		/// </summary>
		public static ConsignmentCategory UnidentifiedFreight() {
			return ConsignmentCategoryDataRow.UnidentifiedFreight(PersistenceManager.DefaultManager);
		}
		
		/// <summary>
		/// Static method to access a ConsignmentCategory instance using the
		/// passed FensaFen.Persistence.PersistenceManager.
		/// </summary>
		public static ConsignmentCategory UnidentifiedFreight(PersistenceManager pManager) {	
			return (ConsignmentCategory)pManager.GetEntity(new PrimaryKey(typeof(ConsignmentCategory), "29c6a86e-cfe9-489c-8deb-9d4100c397e0", true));
		}

            /// <summary>
            /// Returns this entity's related ErtsInventories entities.
            /// </summary>
			[RelationProperty("ConsignmentCategory_ErtsInventory", QueryDirection.ChildQuery)]
			public virtual ReadOnlyEntityList<ErtsInventory> ErtsInventories { 
				get {ReadOnlyEntityList<ErtsInventory> value;if(GetInterceptor<ReadOnlyEntityList<ErtsInventory>>("ErtsInventories", 
					delegate {return this.GetErtsInventoriesImpl();} 
					, out value)) { return value; }return GetErtsInventoriesImpl(); }
			}
			private ReadOnlyEntityList<ErtsInventory> GetErtsInventoriesImpl() {
                FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory> returnValue = this.GetManagedChildren<CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory>(EntityRelations.ConsignmentCategory_ErtsInventory);
                return returnValue;
                
			}

    /// <summary>
    /// Gets the ConsignmentCategoryIDColumn DataColumn for this entity.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn ConsignmentCategoryIDColumn { 
		get { return TypedTable.ConsignmentCategoryIDColumn; }
	}

    [DBDataType(typeof(Guid))]
	public virtual System.Guid ConsignmentCategoryID { 
		get {System.Guid value;if(GetInterceptor<System.Guid>("ConsignmentCategoryID", 
					delegate {return this.GetConsignmentCategoryIDImpl();} 
					, out value)) { return value; }return GetConsignmentCategoryIDImpl(); }
	}
	private System.Guid GetConsignmentCategoryIDImpl() {
        System.Guid returnValue = (System.Guid)this.GetColumnValue(this.ConsignmentCategoryIDColumn, typeof(System.Guid), false);
        return returnValue; 
				}


    /// <summary>
    /// Gets the CategoryDescriptionColumn DataColumn for this entity.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn CategoryDescriptionColumn { 
		get { return TypedTable.CategoryDescriptionColumn; }
	}
	
	[MaxTextLength(50)]
	[DBDataType(typeof(string))]
	public virtual string CategoryDescription {
		get { string value;if(GetInterceptor<string>("CategoryDescription", 
					delegate {return this.GetCategoryDescriptionImpl();} 
					, out value)) { return value; }return GetCategoryDescriptionImpl(); }
		set {if(!SetInterceptor<string>("CategoryDescription", value, 
					delegate(string newValue) {this.SetCategoryDescriptionImpl(newValue);} 
					)) { SetCategoryDescriptionImpl(value); }	}
	}
	private string GetCategoryDescriptionImpl() {
        string returnValue = (string)this.GetColumnValue(this.CategoryDescriptionColumn, typeof(string), false);
        return returnValue; 
				}
	private void SetCategoryDescriptionImpl(string value) {
				    SetColumnValue(CategoryDescriptionColumn, value); 
			}

		public static readonly EntityColumn ConsignmentCategoryIDEntityColumn = new EntityColumn(typeof(ConsignmentCategory), "ConsignmentCategoryID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn CategoryDescriptionEntityColumn = new EntityColumn(typeof(ConsignmentCategory), "CategoryDescription", typeof(string), false, false, false, DataSourceAccessType.ReadWrite);
	}
}
