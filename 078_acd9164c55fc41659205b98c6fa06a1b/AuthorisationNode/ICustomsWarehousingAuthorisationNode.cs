/*
 * Authorisation node contract: a settable authorisation, which the presenter writes back after
 * saving, plus a setup call on top of the shared node members.
 */
using CYRETIX.Sequoia.Common.Domain.Entities.CustomsWarehouse;
using CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.RootNode;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.AuthorisationNode
{
    public interface ICustomsWarehousingAuthorisationNode : ICustomsWarehousingNode
    {
        IAuthorisation Authorisation { get; set; }
        void SetupNode();
    }
}
