/*
 * Site node contract: a read-only site and a setup call, added to the shared node members.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.RootNode;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.SiteNode
{
    public interface ICustomsWarehousingSiteNode : ICustomsWarehousingNode
    {
        ISite Site { get; }
        void SetupNode();
    }
}
