/*
 * Wraps a Unity child container so expandable list presenters can be registered and resolved per
 * domain type and view object type pair. RegisterList maps the presenter interface for a pair to
 * ExpandableListControllerPresenter in the child container, and ResolveList then builds it from
 * there. Registrations made here stay in the child container and do not reach the injected
 * container.
 */
namespace CYRETIX.Sequoia.Client.Ics.ExpandableLists
{
    using Microsoft.Practices.Unity;

    using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
    using CYRETIX.Sequoia.Common.Domain.Entities;

    public class IcsDeclarationHeaderExpandableListFactory : IIcsDeclarationHeaderExpandableListFactory
    {
        private readonly IUnityContainer m_ChildContainer;

        public IcsDeclarationHeaderExpandableListFactory(IUnityContainer unityContainer)
        {
            // A child container keeps these registrations local while still letting the presenters
            // get dependencies that the injected parent container can supply.
            m_ChildContainer = unityContainer.CreateChildContainer();
        }

        public IExpandableListControllerPresenter<TDomain, TViewObject> ResolveList<TDomain, TViewObject>()
            where TDomain : ISequoiaEntity where TViewObject : class, Infrastructure.Lists.IEntityListViewObject<TDomain>, new()
        {
            // Resolution goes through the child container, so it sees pairs registered through
            // RegisterList on this same instance.
            return m_ChildContainer.Resolve<IExpandableListControllerPresenter<TDomain, TViewObject>>();
        }

        public void RegisterList<TDomain, TViewObject>()
            where TDomain : ISequoiaEntity where TViewObject : class, Infrastructure.Lists.IEntityListViewObject<TDomain>, new()
        {
            // Each call registers the mapping for one TDomain and TViewObject pair; a repeated
            // call for the same pair registers the same mapping again.
            m_ChildContainer.RegisterType<IExpandableListControllerPresenter<TDomain, TViewObject>, ExpandableListControllerPresenter<TDomain, TViewObject>>();
        }
    }
}
