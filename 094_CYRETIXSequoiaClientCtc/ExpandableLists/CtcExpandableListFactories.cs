// Written for the build: the expandable list factories that CtcModule registers and the declaration header and unloading
// information presenters take (no file of the first commit holds them). Like 177's ExpandableListFactory, each registers a
// list presenter per domain type and view object in its own child container and resolves it from there.
using CYRETIX.Sequoia.Client.Infrastructure.Lists;
using CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableListController;
using CYRETIX.Sequoia.Common.Domain.Entities;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.ExpandableLists
{
    public class CtcDeclarationHeaderExpandableListFactory : ICtcDeclarationHeaderExpandableListFactory
    {
        private readonly IUnityContainer m_ChildContainer;

        public CtcDeclarationHeaderExpandableListFactory(IUnityContainer unityContainer)
        {
            m_ChildContainer = unityContainer.CreateChildContainer();
        }

        public IExpandableListControllerPresenter<TDomain, TViewObject> ResolveList<TDomain, TViewObject>()
            where TDomain : ISequoiaEntity
            where TViewObject : class, IEntityListViewObject<TDomain>, new()
        {
            return m_ChildContainer.Resolve<IExpandableListControllerPresenter<TDomain, TViewObject>>();
        }

        public void RegisterList<TDomain, TViewObject>()
            where TDomain : ISequoiaEntity
            where TViewObject : class, IEntityListViewObject<TDomain>, new()
        {
            m_ChildContainer.RegisterType<IExpandableListControllerPresenter<TDomain, TViewObject>, ExpandableListControllerPresenter<TDomain, TViewObject>>();
        }
    }

    public class CtcUnloadingRemarksConsignmentExpandableListFactory : ICtcUnloadingRemarksConsignmentExpandableListFactory
    {
        private readonly IUnityContainer m_ChildContainer;

        public CtcUnloadingRemarksConsignmentExpandableListFactory(IUnityContainer unityContainer)
        {
            m_ChildContainer = unityContainer.CreateChildContainer();
        }

        public IExpandableListControllerPresenter<TDomain, TViewObject> ResolveList<TDomain, TViewObject>()
            where TDomain : ISequoiaEntity
            where TViewObject : class, IEntityListViewObject<TDomain>, new()
        {
            return m_ChildContainer.Resolve<IExpandableListControllerPresenter<TDomain, TViewObject>>();
        }

        public void RegisterList<TDomain, TViewObject>()
            where TDomain : ISequoiaEntity
            where TViewObject : class, IEntityListViewObject<TDomain>, new()
        {
            m_ChildContainer.RegisterType<IExpandableListControllerPresenter<TDomain, TViewObject>, ExpandableListControllerPresenter<TDomain, TViewObject>>();
        }
    }
}
