/*
 * Declares a registry of expandable item list presenters keyed by domain type and, in the named
 * overloads, also by a name. RegisterItemList pairs a domain type with the view object type that
 * wraps it. ResolveItemList then returns a presenter for a domain type and name that were
 * registered with it.
 */
namespace CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController
{
    using CYRETIX.Sequoia.Common.Domain.Entities;

    public interface IExpandableListFactory
    {
        IExpandableItemListControllerPresenter<TDomain> ResolveItemList<TDomain>() where TDomain : ISequoiaEntity;

        void RegisterItemList<TDomain, TViewObject>() where TDomain : ISequoiaEntity where TViewObject : class, IEntityListViewObject<TDomain>, new();

        IExpandableItemListControllerPresenter<TDomain> ResolveItemList<TDomain>(string name) where TDomain : ISequoiaEntity;

        void RegisterItemList<TDomain, TViewObject>(string name) where TDomain : ISequoiaEntity where TViewObject : class, IEntityListViewObject<TDomain>, new();
    }
}
