/*
 * A stage that builds declarations from warehouse stock and reports an integer Priority.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders
{
    public interface IBuildCdsDeclarationFromWarehouseStockPreBuilder
    {
        int Priority { get; }

        /// <summary>
        /// Receives the response list along with the stock record, badge lookup and authorisation,
        /// and returns the relationships between stock removals and declaration items.
        /// </summary>
        IList<StockRemovalDeclarationItemRelationship> BuildCdsDeclarationFromStock(
            IList<IBuildCdsDeclarationResponse> responses, IBadgeLookup badgeLookup, IStockRecord stockRecord, IAuthorisation warehouseAuthorisation);
    }
}
