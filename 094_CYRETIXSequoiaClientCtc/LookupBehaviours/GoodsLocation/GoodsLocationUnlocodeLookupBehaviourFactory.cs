/*
 * Keeps keyed registrations of lookup and grid lookup behaviours for goods location view objects
 * in a child of the injected Unity container, created once in the constructor. A key must be
 * registered before it is resolved. The two interfaces are registered separately, so one key can
 * name both kinds.
 */
using CYRETIX.Sequoia.Client.Ctc.DeclarationEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.Ctc.LookupBehaviours.GoodsLocation
{
	public class GoodsLocationUnlocodeLookupBehaviourFactory : ILookupBehaviourFactory<CtcGoodsLocationViewObject>
	{
		private readonly IUnityContainer m_ChildUnityContainer;

		public GoodsLocationUnlocodeLookupBehaviourFactory(IUnityContainer unityContainer)
		{
			// Registrations made here stay in the child and do not reach the parent container.
			m_ChildUnityContainer = unityContainer.CreateChildContainer();
		}

		public ILookupBehaviour<CtcGoodsLocationViewObject> Resolve(string key)
		{
			// With Unity's default transient lifetime, each call builds a new behaviour instance.
			return m_ChildUnityContainer.Resolve<ILookupBehaviour<CtcGoodsLocationViewObject>>(key);
		}

		public void Register<TLookupBehaviour>(string key) where TLookupBehaviour : ILookupBehaviour<CtcGoodsLocationViewObject>
		{
			// Registering the same key again replaces the earlier mapping.
			m_ChildUnityContainer.RegisterType<ILookupBehaviour<CtcGoodsLocationViewObject>, TLookupBehaviour>(key);
		}

		public IGridLookupBehaviour<CtcGoodsLocationViewObject> ResolveGrid(string key)
		{
			return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<CtcGoodsLocationViewObject>>(key);
		}

		public void RegisterGrid<TGridLookupBehaviour>(string key) where TGridLookupBehaviour : IGridLookupBehaviour<CtcGoodsLocationViewObject>
		{
			m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<CtcGoodsLocationViewObject>, TGridLookupBehaviour>(key);
		}
	}
}
