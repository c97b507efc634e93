/*
 * Members shared by the authorisation and site node contracts: a Unity container, a domain entity
 * provider, and the node's own and parent scope nodes.
 */
using CYRETIX.Sequoia.Common.Domain.Factories;
using Microsoft.ManagementConsole;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.WarehouseAuthorisation.Mmc.RootNode
{
    public interface ICustomsWarehousingNode
    {
        IUnityContainer UnityContainer { get; }
        IDomainEntitiesProvider DomainEntitiesProvider { get; }
        ScopeNode Node { get; }
        ScopeNode ParentNode { get; }
    }
}
