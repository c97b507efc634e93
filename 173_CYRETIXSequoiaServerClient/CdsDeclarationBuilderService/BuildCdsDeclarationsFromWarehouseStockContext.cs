using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;

namespace CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService
{
    public class BuildCdsDeclarationsFromWarehouseStockContext
    {
        //The badge that will be used to lookup the party name and address used later to generate a CDS declaration
        public IBadgeLookup BadgeLookup { get; set; }

        //The required declaration type that is used to determine which type of CDS declaration to build
        public ICdsInternalDeclarationTypeLookup InternalDeclarationType { get; set; }

        /// <summary>
        ///     Represents the current state of a stock in a warehouse
        /// </summary>
        public IStockRecord StockRecord { get; set; }

        /// <summary>
        ///     Represents the Warehouse Authroisation that must be used for the new Declaration.
        /// </summary>
        public IAuthorisation WarehouseAuthorisation { get; set; }

        
    }
}
