/*
 * Defines the abstract data-row base for AgentInventoryCdsDeclaration entities. Each row links one
 * AgentInventory to one CdsDeclaration through two Guid foreign-key columns and carries its own
 * Guid key. Every property reads and writes the typed table's columns through the base
 * GetColumnValue and SetColumnValue. Each accessor first offers the call to GetInterceptor or
 * SetInterceptor and falls back to a private Impl or Core method only when the interceptor does
 * not claim it. The relation properties resolve parents through GetParent with the persistence
 * manager's default query strategy, and their setters write the matching foreign-key column.
 * Static EntityColumn fields describe the same three columns against the derived
 * AgentInventoryCdsDeclaration type.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Xml.Serialization;
    using FensaFen.Persistence;
    using FensaFen.Persistence.Rdb;
    using FensaFen.Util;
	
	/// <summary>
	/// Abstract, so it cannot be instantiated itself; its EntityColumn fields are registered
	/// against the derived AgentInventoryCdsDeclaration type instead.
	/// </summary>
	[Serializable()]
	public abstract class AgentInventoryCdsDeclarationDataRow : CYRETIXBusinessObject, IRdbEntity {
		/// <summary>
		/// Constructor.
		/// </summary>
		protected AgentInventoryCdsDeclarationDataRow(DataRowBuilder pRowBuilder) 
				: base(pRowBuilder) {
		}
		
		/// <summary>
		/// Returns the typed table associated with this row.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public AgentInventoryCdsDeclarationDataTable TypedTable {
			// Casts the untyped base Table, so it throws InvalidCastException if the row belongs
			// to a table of any other type; every column accessor below goes through this cast.
			get { return ((AgentInventoryCdsDeclarationDataTable)(base.Table)); }
		}
		
		/// <summary>
		/// Returns the table associated with this row.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new System.Type GetTableType() {
			// Declared static and new, so it hides the base GetTableType rather than overriding
			// it; this table type is returned only when the call is made through this class.
			return (typeof(AgentInventoryCdsDeclarationDataTable));
		}
		
		#pragma warning disable 109
		#region ISqlClauses implementation
		
		/// <summary>
		/// SqlWhereClause implementation - used to customize query.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual new string SqlWhereClause { get { return ""; } }
		
		/// <summary>
		/// ForceSqlDistinct implementation - used to customize query. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual new bool ForceSqlDistinct { get { return false; } }
		#endregion
		#pragma warning restore 109
		
		#region Relation Properties
		
		/// <summary>
		/// Returns the parent <see cref="AgentInventory"/>.
		/// </summary>
		[RelationProperty("AgentInventory_AgentInventoryCdsDeclaration", QueryDirection.ParentQuery)]
		public virtual AgentInventory AgentInventory {
			// GetAgentInventoryImpl loads the parent only when GetInterceptor returns false;
			// otherwise the intercepted value is returned unchanged.
			get {
                AgentInventory interceptedValue;
                if (GetInterceptor("AgentInventory", GetAgentInventoryImpl, out interceptedValue)) {
                    return interceptedValue;
                }
				return GetAgentInventoryImpl();
            }
			set {
                // When SetInterceptor claims the assignment, SetAgentInventoryImpl is skipped, so
                // this class neither writes the foreign-key column nor raises the AgentInventory
                // change notification.
                if (SetInterceptor("AgentInventory", value, SetAgentInventoryImpl)){
					return;
                }
                
				SetAgentInventoryImpl(value);
			}
		}
		
		private AgentInventory GetAgentInventoryImpl() {
			// The parent is found through the AgentInventory_AgentInventoryCdsDeclaration relation
			// using the manager's DefaultQueryStrategy, so how it is loaded follows that strategy
			// rather than being fixed here.
			return this.GetParent<AgentInventory>(global::CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.AgentInventory_AgentInventoryCdsDeclaration, base.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetAgentInventoryImpl(
				AgentInventory value) {
			// Assigning null clears the link by setting AgentInventoryIDColumn to null instead of
			// writing a Guid.
			if ((value == null)) {
				this.SetNull(this.AgentInventoryIDColumn);
			}
			else {
				// Passes SetColumnValue both the parent entity and the parent's own
				// AgentInventoryIDColumn, so the stored foreign key is taken from that parent
				// column.
				this.SetColumnValue(this.AgentInventoryIDColumn, value, value.AgentInventoryIDColumn);
			}

			// Runs after either branch, so clearing the parent notifies listeners just as
			// assigning one does; the event names the relation property, not AgentInventoryID.
			OnPropertyChanged(new PropertyChangedEventArgs("AgentInventory"));
		}
		
		/// <summary>
		/// Returns the parent <see cref="CdsDeclaration"/>.
		/// </summary>
		[RelationProperty("CdsDeclaration_AgentInventoryCdsDeclaration", QueryDirection.ParentQuery)]
		public virtual CdsDeclaration CdsDeclaration {
			get {
                CdsDeclaration interceptedValue;
                if (GetInterceptor("CdsDeclaration", GetCdsDeclarationImpl, out interceptedValue)) {
                    return interceptedValue;
                }
				return GetCdsDeclarationImpl();
            }
			set {
                // As with AgentInventory, a claiming interceptor bypasses both the DeclarationID
                // write and the CdsDeclaration notification.
                if (SetInterceptor("CdsDeclaration", value, SetCdsDeclarationImpl)){
					return;
                }
                
				SetCdsDeclarationImpl(value);
			}
		}
		
		private CdsDeclaration GetCdsDeclarationImpl() {
			// Resolved through the CdsDeclaration_AgentInventoryCdsDeclaration relation with the
			// same default query strategy.
			return this.GetParent<CdsDeclaration>(global::CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.CdsDeclaration_AgentInventoryCdsDeclaration, base.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetCdsDeclarationImpl(
				CdsDeclaration value) {
			if ((value == null)) {
				this.SetNull(this.DeclarationIDColumn);
			}
			else {
				// The row's DeclarationIDColumn is filled from the CdsDeclaration's column of the
				// same name.
				this.SetColumnValue(this.DeclarationIDColumn, value, value.DeclarationIDColumn);
			}

			OnPropertyChanged(new PropertyChangedEventArgs("CdsDeclaration"));
		}
		
		#endregion // Relation Properties
		
		#region Properties
		
		/// <summary>
		/// Gets underlying <see cref="System.Data.DataColumn"/> for <see cref="AgentInventoryCdsDeclarationID"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn AgentInventoryCdsDeclarationIDColumn {
			get {
				return this.TypedTable.AgentInventoryCdsDeclarationIDColumn;
			}
		}
		/// <summary>
		/// Value of AgentInventoryCdsDeclarationID.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual System.Guid AgentInventoryCdsDeclarationID {
			get {
                System.Guid interceptedValue;
                // The key has a getter only, so this class gives no way to assign it, yet reads
                // still pass through the interceptor.
                if (GetInterceptor("AgentInventoryCdsDeclarationID", AgentInventoryCdsDeclarationIDCore, out interceptedValue)) {
                    return interceptedValue;
                }
				return AgentInventoryCdsDeclarationIDCore();
			}
		}
		
		private System.Guid AgentInventoryCdsDeclarationIDCore() {
			// Reads the key column as Guid and unboxes it.
			return ((System.Guid)(this.GetColumnValue(AgentInventoryCdsDeclarationIDColumn, typeof(System.Guid), false)));
		}

		/// <summary>
		/// Gets underlying <see cref="System.Data.DataColumn"/> for <see cref="AgentInventoryID"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn AgentInventoryIDColumn {
			get {
				return this.TypedTable.AgentInventoryIDColumn;
			}
		}
		/// <summary>
		/// Value of AgentInventoryID.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual System.Guid AgentInventoryID {
			get {
                System.Guid interceptedValue;
                if (GetInterceptor("AgentInventoryID", AgentInventoryIDCore, out interceptedValue)) {
                    return interceptedValue;
                }
				return AgentInventoryIDCore();
			}
			set {
                // The method group AgentInventoryIDCore resolves here to the void(Guid) overload
                // and in the getter to the Guid() overload, chosen by the delegate type each
                // interceptor call expects.
                if (SetInterceptor("AgentInventoryID", value, AgentInventoryIDCore)){
					return;
                }
				// Writes the same column as the AgentInventory relation setter, but no
				// OnPropertyChanged call is made on this path.
				AgentInventoryIDCore(value);
			}
		}
		
		private System.Guid AgentInventoryIDCore() {
			return ((System.Guid)(this.GetColumnValue(AgentInventoryIDColumn, typeof(System.Guid), false)));
		}
		
		private void AgentInventoryIDCore(System.Guid value) {
			this.SetColumnValue(AgentInventoryIDColumn, value);
		}

		/// <summary>
		/// Gets underlying <see cref="System.Data.DataColumn"/> for <see cref="DeclarationID"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn DeclarationIDColumn {
			get {
				return this.TypedTable.DeclarationIDColumn;
			}
		}
		/// <summary>
		/// Value of DeclarationID.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual System.Guid DeclarationID {
			get {
                System.Guid interceptedValue;
                if (GetInterceptor("DeclarationID", DeclarationIDCore, out interceptedValue)) {
                    return interceptedValue;
                }
				return DeclarationIDCore();
			}
			set {
                // The interceptor gets the void(Guid) overload of DeclarationIDCore, picked by
                // delegate type as for AgentInventoryID.
                if (SetInterceptor("DeclarationID", value, DeclarationIDCore)){
					return;
                }
				DeclarationIDCore(value);
			}
		}
		
		private System.Guid DeclarationIDCore() {
			return ((System.Guid)(this.GetColumnValue(DeclarationIDColumn, typeof(System.Guid), false)));
		}
		
		private void DeclarationIDCore(System.Guid value) {
			// Changes the same column the CdsDeclaration setter writes, with no OnPropertyChanged
			// call here, so listeners of CdsDeclaration are not told by this class.
			this.SetColumnValue(DeclarationIDColumn, value);
		}
		#endregion //Properties
		
		#region EntityColumn fields
		
		/// <summary>
		/// EntityColumn for <see cref="AgentInventoryCdsDeclarationID" />.
		/// </summary>
		public static readonly EntityColumn AgentInventoryCdsDeclarationIDEntityColumn = new EntityColumn(typeof(global::CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryCdsDeclaration), "AgentInventoryCdsDeclarationID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for <see cref="AgentInventoryID" />.
		/// </summary>
		public static readonly EntityColumn AgentInventoryIDEntityColumn = new EntityColumn(typeof(global::CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryCdsDeclaration), "AgentInventoryID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for <see cref="DeclarationID" />.
		/// </summary>
		public static readonly EntityColumn DeclarationIDEntityColumn = new EntityColumn(typeof(global::CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryCdsDeclaration), "DeclarationID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion
    }
}
