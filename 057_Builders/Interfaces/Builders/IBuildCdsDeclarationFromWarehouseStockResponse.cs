/*
 * Result of a warehouse-stock build: the build responses plus the relationships that link stock
 * removals to declaration items, both settable.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsDeclarationBuilder;
using CYRETIX.Sequoia.Server.Client.CdsDeclarationBuilderService;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders
{
    public interface IBuildCdsDeclarationFromWarehouseStockResponse
    {
        IList<IBuildCdsDeclarationResponse> BuildCdsDeclarationResponses { get; set; }
        IList<StockRemovalDeclarationItemRelationship> StockRemovalDeclarationItemRelationships { get; set; }
    }
}
