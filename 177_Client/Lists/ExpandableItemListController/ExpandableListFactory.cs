/*
 * Registers and resolves list presenters for each domain type in a Unity child container created
 * in the constructor. Registrations stay in that child, while dependencies can still be resolved
 * from the parent container. Each registration maps the presenter interface for TDomain to the
 * concrete presenter with the chosen view object type, optionally under a name that resolving must
 * repeat.
 */
using CYRETIX.Sequoia.Client.Interface.CdsLists;
using CYRETIX.Sequoia.Common.Domain.Entities;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Infrastructure.Lists.ExpandableItemListController
{
	public class ExpandableListFactory : IExpandableListFactory
	{
		private readonly IUnityContainer m_ChildContainer;

		public ExpandableListFactory(IUnityContainer unityContainer)
		{
			// Each factory instance owns its own child container, so registrations made through
			// different factories do not see each other.
			m_ChildContainer = unityContainer.CreateChildContainer();
		}

		public IExpandableItemListControllerPresenter<TDomain> ResolveItemList<TDomain>() where TDomain : ISequoiaEntity
		{
			return m_ChildContainer.Resolve<IExpandableItemListControllerPresenter<TDomain>>();
		}

		public void RegisterItemList<TDomain, TViewObject>()
			where TDomain : ISequoiaEntity
			where TViewObject : class, IEntityListViewObject<TDomain>, new()
		{
			m_ChildContainer.RegisterType<IExpandableItemListControllerPresenter<TDomain>, ExpandableItemListControllerPresenter<TDomain, TViewObject>>();
		}

		/// <summary>
		/// Resolving requires a registration under the same name for the same TDomain; the unnamed
		/// registration is a separate entry.
		/// </summary>
		public IExpandableItemListControllerPresenter<TDomain> ResolveItemList<TDomain>(string name) where TDomain : ISequoiaEntity
		{
			return m_ChildContainer.Resolve<IExpandableItemListControllerPresenter<TDomain>>(name);
		}

		public void RegisterItemList<TDomain, TViewObject>(string name)
			where TDomain : ISequoiaEntity
			where TViewObject : class, IEntityListViewObject<TDomain>,
				new()
		{
			m_ChildContainer.RegisterType<IExpandableItemListControllerPresenter<TDomain>, ExpandableItemListControllerPresenter<TDomain, TViewObject>>(name);
		}
	}
}
