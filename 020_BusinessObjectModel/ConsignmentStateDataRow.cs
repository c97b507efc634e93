using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
namespace CYRETIX.Sequoia.BusinessObjectModel {
/// <summary>
/// Typed DataTable for the ConsignmentState class. 
/// </summary>
	[BindingBrowsable(false)]
	[Serializable]
	public class ConsignmentStateDataTable : CYRETIXBusinessObjectDataTable, IRdbTable {
        	private DataColumn mConsignmentStateIDColumn;		private DataColumn mStateDescriptionColumn;


		/// <summary>
		/// Default constructor.
		/// </summary>
		public ConsignmentStateDataTable() : base() {}
		
		/// <summary>
		/// This constructor is used to materialize a DataTable from an XML stream produced by
		/// <code>IEntity.ToXml()</code>. It is not intended to be called directly by applications.
		/// </summary>
		/// <exclude/>
		protected ConsignmentStateDataTable(SerializationInfo pInfo, StreamingContext pContext) : base(pInfo, pContext) {}

		/// <summary>
		/// Creates a new <see cref="FensaFen.Persistence.Entity"/> using the specified <see cref="FensaFen.Persistence.DataRowBuilder"/>.
		/// </summary>
		/// <param name="builder">Used to construct the <see cref="FensaFen.Persistence.Entity"/>.</param>
		/// <remarks>Not intended to be called directly from user code.</remarks>
		protected override DataRow NewRowFromBuilder(DataRowBuilder pRowBuilder) {
			return new ConsignmentState(pRowBuilder);
	}

		/// <summary>
		/// Returns the <see cref="System.Type"/> of the underlying <see cref="FensaFen.Persistence.Entity"/> for this <see cref="FensaFen.Persistence.EntityTable"/>.
		/// </summary>
		protected override Type GetRowType() {
			return typeof(ConsignmentState);
		}

		/// <summary>
		/// The data source key name specified in the Tagging Wizard.
		/// </summary>
		public override string DataSourceKeyName { 
			get { return "default";	}
		}


		public DataColumn ConsignmentStateIDColumn {
			get {
				if (this.mConsignmentStateIDColumn != null) return this.mConsignmentStateIDColumn; 
				this.mConsignmentStateIDColumn = base.GetColumn("ConsignmentStateID", true); 
				return this.mConsignmentStateIDColumn; 
			}
		}
		public DataColumn StateDescriptionColumn {
			get {
				if (this.mStateDescriptionColumn != null) return this.mStateDescriptionColumn; 
				this.mStateDescriptionColumn = base.GetColumn("StateDescription", true); 
				return this.mStateDescriptionColumn; 
			}
		}

        /// <summary>
        /// Creates a new <see cref="FensaFen.Persistence.RdbTableMappingInfo"/> object for this <see cref="FensaFen.Persistence.EntityTable"/>.
        /// </summary>
        protected override TableMappingInfo CreateTableMappingInfo() {
            var tableMappingInfo = new RdbTableMappingInfo(this) {
                SourceOwnerName = @"System",
                SourceTableName = @"ConsignmentState",
                ConcurrencyColumnName = @"",
                SourceColumnNames = @"*"
            };

            // Add property column mappings here.
            var columnMappings = tableMappingInfo.TableMapping.ColumnMappings;
            columnMappings.Clear();
            columnMappings.Add("ConsignmentStateID", "ConsignmentStateID"); 
            columnMappings.Add("StateDescription", "StateDescription"); 
            return tableMappingInfo;
        }
        /// <summary>
        /// Private helper method. Not intended to be called directly from user code.
        /// </summary>
        /// <exclude/>
        protected override void UpdateTableMappingInfo() {
            base.UpdateTableMappingInfo();
        }
        /// <summary>
        /// Initializes localizable properties of the DataColumns of this DataTable.
        /// </summary>
        /// <remarks>Not intended to be called directly from user code.</remarks>
		/// <exclude/>
        public override void InitColumnProperties() {
            base.InitColumnProperties();
			 ConsignmentStateIDColumn.Caption = "ConsignmentStateID";			 StateDescriptionColumn.Caption = "StateDescription";			
        }
	}

    /// <summary>
    /// Typed DataRow for the ConsignmentState class.
    /// </summary>
    [Serializable]
    public abstract class ConsignmentStateDataRow : CYRETIXBusinessObject, IRdbEntity, IEntityEnum {
        /// <summary>
        /// CONSTRUCTOR: Creates a new instance of the ConsignmentState class using the
        /// specified FensaFen.Persistence.DataRowBuilder
        /// </summary>
        /// <param name="pRowBuilder">FensaFen.Persistence.DataRowBuilder used to construct the instance</param>
        protected ConsignmentStateDataRow(DataRowBuilder pRowBuilder) : base(pRowBuilder) {
        }
        /// <summary>
        /// Gets the typed table for this entity.
        /// </summary>
		[BindingBrowsable(false), EditorBrowsable(EditorBrowsableState.Advanced)]
		new public ConsignmentStateDataTable TypedTable {
            get { return (ConsignmentStateDataTable)Table; }
        }

		/// <summary>
		/// Gets the type of the class that represents a datatable for this entity.
		/// </summary>
		/// <returns>The <see cref='System.Type'/> of the datatable.</returns> 
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static Type GetTableType() {
			return typeof(ConsignmentStateDataTable);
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
		/// Static method to access a ConsignmentState instance using the
		/// default domain-layer PersistenceManager.
		/// </summary>
		public static ConsignmentState ConsignmentSplit() {
			return ConsignmentState.ConsignmentSplit(PersistenceManager.DefaultManager);
		}
		
		/// <summary>
		/// Static method to access a ConsignmentState instance using the
		/// passed FensaFen.Persistence.PersistenceManager.
		/// </summary>
		public static ConsignmentState ConsignmentSplit(PersistenceManager pManager) {	
			return (ConsignmentState)pManager.GetEntity(new PrimaryKey(typeof(ConsignmentState), "7c23376f-c996-45d9-ab97-9b450102b99b", true));
		}
		
		/// <summary>
		/// Static method to access a ConsignmentState instance using the
		/// default domain-layer PersistenceManager.
		/// </summary>
		public static ConsignmentState Created() {
			return ConsignmentState.Created(PersistenceManager.DefaultManager);
		}
		
		/// <summary>
		/// Static method to access a ConsignmentState instance using the
		/// passed FensaFen.Persistence.PersistenceManager.
		/// </summary>
		public static ConsignmentState Created(PersistenceManager pManager) {	
			return (ConsignmentState)pManager.GetEntity(new PrimaryKey(typeof(ConsignmentState), "5aa9cf1a-cddc-440f-b78a-9b450102d557", true));
		}
		
		/// <summary>
		/// Static method to access a ConsignmentState instance using the
		/// default domain-layer PersistenceManager.
		/// </summary>
		public static ConsignmentState AwaitingDeletion() {
			return ConsignmentState.AwaitingDeletion(PersistenceManager.DefaultManager);
		}
		
		/// <summary>
		/// Static method to access a ConsignmentState instance using the
		/// passed FensaFen.Persistence.PersistenceManager.
		/// </summary>
		public static ConsignmentState AwaitingDeletion(PersistenceManager pManager) {	
			return (ConsignmentState)pManager.GetEntity(new PrimaryKey(typeof(ConsignmentState), "cac05681-e5e8-4b4b-ab48-9b5300e592d1", true));
		}
		
		/// <summary>
		/// Static method to access a ConsignmentState instance using the
		/// default domain-layer PersistenceManager.
		/// </summary>
		public static ConsignmentState PreArrivalCreated() {
			return ConsignmentState.PreArrivalCreated(PersistenceManager.DefaultManager);
		}
		
		/// <summary>
		/// Static method to access a ConsignmentState instance using the
		/// passed FensaFen.Persistence.PersistenceManager.
		/// </summary>
		public static ConsignmentState PreArrivalCreated(PersistenceManager pManager) {	
			return (ConsignmentState)pManager.GetEntity(new PrimaryKey(typeof(ConsignmentState), "139f541a-031e-4d75-924a-9b5301001b4e", true));
		}
		
		/// <summary>
		/// Static method to access a ConsignmentState instance using the
		/// default domain-layer PersistenceManager.
		/// </summary>
		public static ConsignmentState PreArrivalOverdue() {
			return ConsignmentState.PreArrivalOverdue(PersistenceManager.DefaultManager);
		}
		
		/// <summary>
		/// Static method to access a ConsignmentState instance using the
		/// passed FensaFen.Persistence.PersistenceManager.
		/// </summary>
		public static ConsignmentState PreArrivalOverdue(PersistenceManager pManager) {	
			return (ConsignmentState)pManager.GetEntity(new PrimaryKey(typeof(ConsignmentState), "eea48e4e-9507-4c04-a600-9b5301002fa2", true));
		}
		
		/// <summary>
		/// Static method to access a ConsignmentState instance using the
		/// default domain-layer PersistenceManager.
		/// </summary>
		public static ConsignmentState Deleted() {
			return ConsignmentState.Deleted(PersistenceManager.DefaultManager);
		}
		
		/// <summary>
		/// Static method to access a ConsignmentState instance using the
		/// passed FensaFen.Persistence.PersistenceManager.
		/// </summary>
		public static ConsignmentState Deleted(PersistenceManager pManager) {	
			return (ConsignmentState)pManager.GetEntity(new PrimaryKey(typeof(ConsignmentState), "b52e938a-1be6-4639-99b6-9b6000c109ac", true));
		}

            /// <summary>
            /// Returns this entity's related ErtsInventories entities.
            /// </summary>
			[RelationProperty("ConsignmentState_ErtsInventory", QueryDirection.ChildQuery)]
			public virtual ReadOnlyEntityList<ErtsInventory> ErtsInventories { 
				get {ReadOnlyEntityList<ErtsInventory> value;if(GetInterceptor<ReadOnlyEntityList<ErtsInventory>>("ErtsInventories", 
					delegate {return this.GetErtsInventoriesImpl();} 
					, out value)) { return value; }return GetErtsInventoriesImpl(); }
			}
			private ReadOnlyEntityList<ErtsInventory> GetErtsInventoriesImpl() {
                FensaFen.Persistence.ReadOnlyEntityList<CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory> returnValue = this.GetManagedChildren<CYRETIX.Sequoia.BusinessObjectModel.ErtsInventory>(EntityRelations.ConsignmentState_ErtsInventory);
                return returnValue;
                
			}

    /// <summary>
    /// Gets the ConsignmentStateIDColumn DataColumn for this entity.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn ConsignmentStateIDColumn { 
		get { return TypedTable.ConsignmentStateIDColumn; }
	}

    [DBDataType(typeof(Guid))]
	public virtual System.Guid ConsignmentStateID { 
		get {System.Guid value;if(GetInterceptor<System.Guid>("ConsignmentStateID", 
					delegate {return this.GetConsignmentStateIDImpl();} 
					, out value)) { return value; }return GetConsignmentStateIDImpl(); }
	}
	private System.Guid GetConsignmentStateIDImpl() {
        System.Guid returnValue = (System.Guid)this.GetColumnValue(this.ConsignmentStateIDColumn, typeof(System.Guid), false);
        return returnValue; 
				}


    /// <summary>
    /// Gets the StateDescriptionColumn DataColumn for this entity.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Advanced)]
    [BindingBrowsable(false)]
	public virtual DataColumn StateDescriptionColumn { 
		get { return TypedTable.StateDescriptionColumn; }
	}
	
	[MaxTextLength(50)]
	[DBDataType(typeof(string))]
	public virtual string StateDescription {
		get { string value;if(GetInterceptor<string>("StateDescription", 
					delegate {return this.GetStateDescriptionImpl();} 
					, out value)) { return value; }return GetStateDescriptionImpl(); }
	}
	private string GetStateDescriptionImpl() {
        string returnValue = (string)this.GetColumnValue(this.StateDescriptionColumn, typeof(string), true);
        return returnValue; 
				}

		public static readonly EntityColumn ConsignmentStateIDEntityColumn = new EntityColumn(typeof(ConsignmentState), "ConsignmentStateID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);
		public static readonly EntityColumn StateDescriptionEntityColumn = new EntityColumn(typeof(ConsignmentState), "StateDescription", typeof(string), true, false, false, DataSourceAccessType.ReadWrite);
	}
}
