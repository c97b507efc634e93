using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;

namespace CYRETIX.Sequoia.Common.Domain.Entities.DeclarationBuilder
{
    public interface IDeclarationBuilderInformation : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Declaration builder information for a stock removal declaration
        /// </summary>
        IStockRemovalDeclarationBuilderData StockRemovalData { get; set; }

        /// <summary>
        /// Badge Lookup
        /// </summary>
        IBadgeLookup Badge { get; set; }

        /// <summary>
        /// Declaration Type Lookup
        /// </summary>
        IDeclarationTypeLookup DeclarationType { get; set; }

        /// <summary>
        /// Job Header, lookup contierned within
        /// </summary>
        IJobHeader JobHeader { get; set; }

        /// <summary>
        /// Agent Inventory, lookups contained within
        /// </summary>
        AgentInventory.IAgentInventory AgentInventory { get; set; }

        /// <summary>
        /// Blank declaration built based on user defaults
        /// </summary>
        IGbDeclaration PreBuiltDeclaration { get; set; }
    }
}
