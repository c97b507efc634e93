/*
 * Holds two lists as the result of a build from warehouse stock: the per-declaration build
 * responses and the stock removal to declaration item relationships.
 */
namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.BuildFromWarehouseStock.CdsDeclarationStockPreBuilder
{
    using System.Collections.Generic;
    using Common.Domain.Entities.CdsDeclarationBuilder;
    using Interfaces.Builders;
    using Server.Client.CdsDeclarationBuilderService;

    public class BuildCdsDeclarationFromWarehouseStockResponse : IBuildCdsDeclarationFromWarehouseStockResponse
    {
        public IList<IBuildCdsDeclarationResponse> BuildCdsDeclarationResponses { get; set; }

        public IList<StockRemovalDeclarationItemRelationship> StockRemovalDeclarationItemRelationships { get; set; }

        /// <summary>
        /// Both lists start empty, not null, so callers can add to or iterate them straight after
        /// construction, though the public setters still let either be replaced.
        /// </summary>
        public BuildCdsDeclarationFromWarehouseStockResponse()
        {
            BuildCdsDeclarationResponses = new List<IBuildCdsDeclarationResponse>();
            StockRemovalDeclarationItemRelationships = new List<StockRemovalDeclarationItemRelationship>();
        }
    }
}
