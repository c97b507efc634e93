/*
 * Declares a lookup that returns the data warehouse update steps as one enumerable, for callers to
 * run.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataWarehouseService.DataImporters.Factory
{
    public interface IRebuildDataWarehouseFactory
    {
        IEnumerable<IConditionallyRebuildDataWarehouse> ResolveAll();
    }
}
