using System;
using FensaFen.Persistence;

namespace CYRETIX.Sequoia.BusinessObjectModel
{
    [Serializable]
    public sealed class AgentInventoryDeclaration : AgentInventoryDeclarationDataRow
    {
        /// <summary>
        /// Constructor - do not call explicitly.
        /// </summary>
        private AgentInventoryDeclaration() : this(null) {}

        /// <summary>
        /// Constructor - do not call explicitly.
        /// </summary>
        /// <param name="pRowBuilder">Called by the entity manager to provide a builder for the entity.</param>
        public AgentInventoryDeclaration(System.Data.DataRowBuilder pRowBuilder) : base(pRowBuilder) {}

        /// <summary>
        /// Creates a new AgentInventoryDeclaration, appends it to the AgentInventorys's child
        /// <see cref="AgentInventory.AgentInventoryDeclarations"/> collection, and appends it to
        /// the <see cref="FensaFen.Persistence.PersistenceManager"/> for persistence.
        /// </summary>
        /// <param name="agentInventory">Reference to the Declaration's parent AgentInventory</param>
        /// <param name="declaration">Reference to the Declaration)</param>
        /// <returns>Returns a reference to the new AgentInventoryDeclaration</returns>
        internal static AgentInventoryDeclaration Create(AgentInventory agentInventory, Declaration declaration)
        {
            var entity = Create<AgentInventoryDeclaration>(agentInventory.PersistenceManager);
            entity.AgentInventory = agentInventory;
            entity.Declaration = declaration;
            declaration.UpdateInventoryDetails();
            return entity;
        }

        public override void Delete()
        {
            if (RowState == System.Data.DataRowState.Added)
                base.Delete();
            else {
                if (!AgentInventory.IsBusinessObjectNull())
                    AgentInventory.ModifiedOn = DateTime.Now;
                if (!Declaration.IsBusinessObjectNull())
                    Declaration.ModifiedOn = DateTime.Now;
                IsDeleted = true;
            }
        }
    }
}
