/*
 * Defines the abstract data-row base for AgentInventoryCommunityHandlingCode entities. Each row
 * holds a Guid key, a Guid AgentInventoryID foreign key and a CommunityHandlingCode string, all
 * read and written through the typed table's columns. Every accessor first passes the call to
 * GetInterceptor or SetInterceptor and runs its private Impl or Core method only when the
 * interceptor does not claim it. The AgentInventory relation resolves the parent through GetParent
 * with the default query strategy; setting it writes AgentInventoryIDColumn and raises
 * PropertyChanged. Static EntityColumn fields describe the three columns against the derived
 * AgentInventoryCommunityHandlingCode type.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Xml.Serialization;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// Abstract, so it cannot be instantiated itself; its EntityColumn fields are registered
	/// against the derived AgentInventoryCommunityHandlingCode type.
	/// </summary>
	[Serializable()]
	public abstract class AgentInventoryCommunityHandlingCodeDataRow : CYRETIXBusinessObject, IRdbEntity {
		/// <summary>
		/// Constructor.
		/// </summary>
		protected AgentInventoryCommunityHandlingCodeDataRow(DataRowBuilder pRowBuilder) 
				: base(pRowBuilder) {
		}
		
		/// <summary>
		/// Returns the typed table associated with this row.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public AgentInventoryCommunityHandlingCodeDataTable TypedTable {
			// The explicit cast throws InvalidCastException if the row's table is of another type,
			// and every column property below depends on it.
			get { return ((AgentInventoryCommunityHandlingCodeDataTable)(base.Table)); }
		}
		
		/// <summary>
		/// Returns the table associated with this row.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced)]
		public static new System.Type GetTableType() {
			// Static and declared new, so it hides the base GetTableType and applies only when
			// called through this class.
			return (typeof(AgentInventoryCommunityHandlingCodeDataTable));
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
		[RelationProperty("AgentInventory_AgentInventoryCommunityHandlingCode", QueryDirection.ParentQuery)]
		public virtual AgentInventory AgentInventory {
			get {
                AgentInventory interceptedValue;
                // An intercepted read returns the interceptor's value and never reaches
                // GetAgentInventoryImpl.
                if (GetInterceptor("AgentInventory", GetAgentInventoryImpl, out interceptedValue)) {
                    return interceptedValue;
                }
				return GetAgentInventoryImpl();
            }
			set {
                // If SetInterceptor claims the assignment, neither the AgentInventoryID column
                // write nor the change notification happens here.
                if (SetInterceptor("AgentInventory", value, SetAgentInventoryImpl)){
					return;
                }
                
				SetAgentInventoryImpl(value);
			}
		}
		
		private AgentInventory GetAgentInventoryImpl() {
			// Looks the parent up through the AgentInventory_AgentInventoryCommunityHandlingCode
			// relation with the manager's DefaultQueryStrategy.
			return this.GetParent<AgentInventory>(global::CYRETIX.Sequoia.BusinessObjectModel.EntityRelations.AgentInventory_AgentInventoryCommunityHandlingCode, base.PersistenceManager.DefaultQueryStrategy);
		}
		
		private void SetAgentInventoryImpl(
				AgentInventory value) {
			// A null parent clears the foreign key by setting AgentInventoryIDColumn to null.
			if ((value == null)) {
				this.SetNull(this.AgentInventoryIDColumn);
			}
			else {
				// The foreign key is filled from the parent's own AgentInventoryIDColumn, which is
				// passed along with the parent.
				this.SetColumnValue(this.AgentInventoryIDColumn, value, value.AgentInventoryIDColumn);
			}

			// Raised on both the null and non-null paths, naming the relation property rather than
			// AgentInventoryID.
			OnPropertyChanged(new PropertyChangedEventArgs("AgentInventory"));
		}
		
		#endregion // Relation Properties
		
		#region Properties
		
		/// <summary>
		/// Gets underlying <see cref="System.Data.DataColumn"/> for <see cref="AgentInventoryCommunityHandlingCodeID"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn AgentInventoryCommunityHandlingCodeIDColumn {
			get {
				return this.TypedTable.AgentInventoryCommunityHandlingCodeIDColumn;
			}
		}
		/// <summary>
		/// Value of AgentInventoryCommunityHandlingCodeID.
		/// </summary>
		[DBDataType(typeof(Guid))]
		public virtual System.Guid AgentInventoryCommunityHandlingCodeID {
			get {
                System.Guid interceptedValue;
                // The key has a getter only; reads still go through the interceptor first.
                if (GetInterceptor("AgentInventoryCommunityHandlingCodeID", AgentInventoryCommunityHandlingCodeIDCore, out interceptedValue)) {
                    return interceptedValue;
                }
				return AgentInventoryCommunityHandlingCodeIDCore();
			}
		}
		
		private System.Guid AgentInventoryCommunityHandlingCodeIDCore() {
			return ((System.Guid)(this.GetColumnValue(AgentInventoryCommunityHandlingCodeIDColumn, typeof(System.Guid), false)));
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
                // The interceptor gets the void(Guid) overload of AgentInventoryIDCore, picked by
                // delegate type, while the getter passes the Guid() overload.
                if (SetInterceptor("AgentInventoryID", value, AgentInventoryIDCore)){
					return;
                }
				AgentInventoryIDCore(value);
			}
		}
		
		private System.Guid AgentInventoryIDCore() {
			return ((System.Guid)(this.GetColumnValue(AgentInventoryIDColumn, typeof(System.Guid), false)));
		}
		
		private void AgentInventoryIDCore(System.Guid value) {
			// Writes the same column as the AgentInventory relation setter, but makes no
			// OnPropertyChanged call.
			this.SetColumnValue(AgentInventoryIDColumn, value);
		}

		/// <summary>
		/// Gets underlying <see cref="System.Data.DataColumn"/> for <see cref="CommunityHandlingCode"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Advanced), BindingBrowsable(false)]
		public virtual DataColumn CommunityHandlingCodeColumn {
			get {
				return this.TypedTable.CommunityHandlingCodeColumn;
			}
		}
		/// <summary>
		/// Value of CommunityHandlingCode.
		/// </summary>
		[MaxTextLength(3), DBDataType(typeof(String))]
		public virtual System.String CommunityHandlingCode {
			// The MaxTextLength(3) attribute on this property declares the limit; no code in this
			// class checks the length before SetColumnValue.
			get {
                System.String interceptedValue;
                if (GetInterceptor("CommunityHandlingCode", CommunityHandlingCodeCore, out interceptedValue)) {
                    return interceptedValue;
                }
				return CommunityHandlingCodeCore();
			}
			set {
                if (SetInterceptor("CommunityHandlingCode", value, CommunityHandlingCodeCore)){
					return;
                }
				CommunityHandlingCodeCore(value);
			}
		}
		
		private System.String CommunityHandlingCodeCore() {
			// Cast to string, so a null from GetColumnValue passes through as a null reference.
			return ((System.String)(this.GetColumnValue(CommunityHandlingCodeColumn, typeof(System.String), false)));
		}
		
		private void CommunityHandlingCodeCore(System.String value) {
			// Stores the value directly through SetColumnValue, with no PropertyChanged call made
			// in this class.
			this.SetColumnValue(CommunityHandlingCodeColumn, value);
		}
		#endregion //Properties
		
		#region EntityColumn fields
		
		/// <summary>
		/// EntityColumn for <see cref="AgentInventoryCommunityHandlingCodeID" />.
		/// </summary>
		public static readonly EntityColumn AgentInventoryCommunityHandlingCodeIDEntityColumn = new EntityColumn(typeof(global::CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryCommunityHandlingCode), "AgentInventoryCommunityHandlingCodeID", typeof(System.Guid), false, true, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for <see cref="AgentInventoryID" />.
		/// </summary>
		public static readonly EntityColumn AgentInventoryIDEntityColumn = new EntityColumn(typeof(global::CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryCommunityHandlingCode), "AgentInventoryID", typeof(System.Guid), false, false, false, DataSourceAccessType.ReadWrite);

		/// <summary>
		/// EntityColumn for <see cref="CommunityHandlingCode" />.
		/// </summary>
		public static readonly EntityColumn CommunityHandlingCodeEntityColumn = new EntityColumn(typeof(global::CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryCommunityHandlingCode), "CommunityHandlingCode", typeof(System.String), false, false, false, DataSourceAccessType.ReadWrite);

        #endregion
    }
}
