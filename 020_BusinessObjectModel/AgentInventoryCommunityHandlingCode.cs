/*
 * Sealed AgentInventoryCommunityHandlingCode row with a factory that creates a row through an
 * inventory's persistence manager, then sets its parent and code.
 */
using System;
 
namespace CYRETIX.Sequoia.BusinessObjectModel {
	[Serializable()] 
	public sealed class AgentInventoryCommunityHandlingCode : global::CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryCommunityHandlingCodeDataRow {
		
        /// <summary>
        /// Constructor.
        /// </summary>
        private AgentInventoryCommunityHandlingCode() :
            this(null) {
        }
        
        /// <summary>
        /// Constructor.
        /// </summary>
		public AgentInventoryCommunityHandlingCode(System.Data.DataRowBuilder pRowBuilder) : 
				base(pRowBuilder) {
		}

		internal static AgentInventoryCommunityHandlingCode Create(AgentInventory agentInventory, String handlingCode) {
			// Reads PersistenceManager from agentInventory, so a null inventory throws before any
			// row is created.
			var code = Create<global::CYRETIX.Sequoia.BusinessObjectModel.AgentInventoryCommunityHandlingCode>(agentInventory.PersistenceManager);
			code.AgentInventory = agentInventory;
			code.CommunityHandlingCode = handlingCode;
			return code;
		}
    }
}
