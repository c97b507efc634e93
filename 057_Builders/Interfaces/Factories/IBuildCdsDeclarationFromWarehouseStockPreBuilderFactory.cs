/*
 * Supplies the warehouse-stock pre-builders as an enumerable sequence.
 */
using System.Collections.Generic;
using CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Builders;

namespace CYRETIX.Sequoia.CdsDeclarationBuilderService.Interfaces.Factories
{
    public interface IBuildCdsDeclarationFromWarehouseStockPreBuilderFactory
    {
        IEnumerable<IBuildCdsDeclarationFromWarehouseStockPreBuilder> GetBuilders();
    }
}
