/*
 * Keeps keyed registrations of plain and grid lookup behaviours for the stock declaration view
 * object and builds them on demand. Register and RegisterGrid map a key to a concrete type;
 * Resolve and ResolveGrid build an instance for that key. A key must therefore be registered
 * before it is resolved, and plain and grid keys are separate because they map different
 * interfaces.
 */
using CYRETIX.Sequoia.Client.CustomsWarehousing.StockRecordEditor.ViewObjects;
using CYRETIX.Sequoia.Client.Infrastructure.Lookup;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.CustomsWarehousing.LookupBehaviours
{
	public class StockDeclarationLookupBehaviourFactory : ILookupBehaviourFactory<StockDeclarationCombinedDeclarationTypeViewObject>
	{
		private readonly IUnityContainer m_ChildUnityContainer;

		public StockDeclarationLookupBehaviourFactory(IUnityContainer unityContainer)
		{
			// A private child container keeps these keyed mappings out of the parent, while the
			// behaviours' own dependencies still resolve through the parent.
			m_ChildUnityContainer = unityContainer.CreateChildContainer();
		}

		public ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject> Resolve(string key)
		{
			// No lifetime manager is given at registration, so each call builds a new behaviour
			// with its own view object.
			return m_ChildUnityContainer.Resolve<ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject>>(key);
		}

		public void Register<TLookupBehaviour>(string key)
			where TLookupBehaviour : ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject>
		{
			m_ChildUnityContainer.RegisterType<ILookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject>, TLookupBehaviour>(key);
		}

		public IGridLookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject> ResolveGrid(string key)
			
		{
			return m_ChildUnityContainer.Resolve<IGridLookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject>>(key);
		}

		public void RegisterGrid<TGridLookupBehaviour>(string key)
			where TGridLookupBehaviour : IGridLookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject>
			
		{
			m_ChildUnityContainer.RegisterType<IGridLookupBehaviour<StockDeclarationCombinedDeclarationTypeViewObject>, TGridLookupBehaviour>(key);
		}
	}
}
