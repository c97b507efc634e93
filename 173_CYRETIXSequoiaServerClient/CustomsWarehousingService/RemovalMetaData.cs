/*
 * Holds two entity identifiers for a stock removal: one for the removal itself and one for a stock
 * header.
 */
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.Server.Client.CustomsWarehousingService
{
    public class RemovalMetaData
    {
        public IEntityIdentifier StockRemovalIdentifier { get; set; }
        public IEntityIdentifier StockHeaderIdentifier { get; set; }
    }
}
