using System;
using System.Data;
using FensaFen.Persistence;
using System.Linq;
using FensaFen.Persistence.Rdb;
using FensaFen.Util;
using CYRETIX.Sequoia.BusinessObjectModel;
using CYRETIX.Sequoia.BusinessObjectModel.RdbLibrary;

namespace CYRETIX.Sequoia.BusinessObjectModel {
	/// <summary>
	/// DataRow class for the ListAgentInventoryView table.
	/// </summary>
	[System.Serializable()]
	public sealed class ListAgentInventoryViewObject : ListAgentInventoryViewObjectDataRow {

		private ListAgentInventoryViewObject() : this(null) { }
		
		public ListAgentInventoryViewObject(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) { }
		
		/// <summary>
		/// Returns this row as its typed version. 
		/// </summary>
		/// <returns>Typed row. </returns>
		public ListAgentInventoryViewObject Self {
			get { return this; }
		}
		
	#region Relation Methods
	#endregion

	#region Column value access methods. 
		
	#endregion
	
	#region User-extended methods. 
		
		/// <summary>
		/// Gets the corresponding AgentInventory object from the current ViewObject.
		/// </summary>		
		public AgentInventory GetAgentInventoryFromViewObject()
	    {	
			return this.PersistenceManager.GetEntity<AgentInventory>(
					AgentInventoryQueries.GetAgentInventoryById(this.AgentInventoryID));
	    }

	#endregion
	
	}
}
